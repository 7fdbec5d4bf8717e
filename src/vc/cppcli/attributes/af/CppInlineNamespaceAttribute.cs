/*
 * Assembly-level attribute, allowed several times, whose constructor takes a name and keeps
 * nothing.
 */
using System;

namespace vc.cppcli.attributes.af
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : Attribute
    {
        public CppInlineNamespaceAttribute(string name) { }
    }
}
