/*
 * A 12-byte sequential struct. Its copy helper passes both pointers to Module1.MoveAssignIntVector
 * unless the destination is null, and its destroy helper passes its pointer to Module1.cnj.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace std
{
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    [NativeCppClass]
    internal unsafe struct NativeCopyable
    {
        [SpecialName]
        public static void CopyConstruct(NativeCopyable* destination, NativeCopyable* source)
        {
            if (destination == null)
                return;
            Module1.MoveAssignIntVector(destination, source);
        }
        
        [SpecialName]
        public static void Destruct(NativeCopyable* value)
        {
            Module1.cnj(value);
        }
    }
}
