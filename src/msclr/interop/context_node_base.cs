/*
 * Base class holding a public static flag, _Needs_Context, that starts as true.
 */
namespace msclr.interop
{
    internal class context_node_base 
    {
        public context_node_base() { }

        public static bool _Needs_Context = true;
    }
}
