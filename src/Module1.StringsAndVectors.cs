/*
 * Implements low-level string, path and vector helpers over raw memory, where pointers are stored
 * as 32-bit integers and objects are read through fixed byte offsets. A Key2 string keeps its
 * length at offset 16 and reaches its characters through bbv or cvq. Vector-like objects hold
 * three words (first, last, end) at offsets 0, 4 and 8, with 24-byte elements. SearchBytes,
 * reached through FindSubstringFrom, backs ContainsSubstring, CountOccurrences and ReplaceAll. The
 * allocation routines share one size rule: zero bytes gives null, 4096 bytes or more goes through
 * AllocateWithHeader, and smaller sizes go through @new.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using std;

internal partial class Module1
{
    /// <summary>
    /// Changes the string length to _New_size. Shrinking or keeping the size only rewrites the
    /// length word and the terminator. Growing hands the number of missing characters to boz
    /// together with _Ch. Example: length 5 and _New_size 3 store 3 and put a zero at byte 3;
    /// _New_size 8 passes 3 to boz.
    /// </summary>
    internal unsafe static void ResizeWithFill(Key2* self, uint _New_size, sbyte _Ch)
    {
        // The current length is read from offset 16 of the string object.
        uint a2 = (uint)(*(int*)((ulong)self + 16uL));
        if (_New_size <= a2)
        {
            *(int*)((ulong)self + 16uL) = (int)_New_size;
            *(sbyte*)((ulong)cvq((StringBufferBase*)self) + (ulong)_New_size) = 0;
        }
        else
        {
            // Only the difference is passed on, so boz receives the count of characters to add,
            // not the target length.
            boz(self, _New_size - a2, _Ch);
        }
    }

    /// <summary>
    /// Copies one 16-bit character unit from _Right into _Left.
    /// </summary>
    internal unsafe static void CopyChar(char* _Left, char* _Right)
    {
        *(ushort*)_Left = (ushort)(*(ushort*)_Right);
    }

    /// <summary>
    /// Reinterprets the allocator pointer as a StringAllocator without changing its address.
    /// </summary>
    internal unsafe static StringAllocator* CastToGuView(AllocatorBase* self)
    {
        return (StringAllocator*)self;
    }

    internal unsafe static StringAllocator* CastToGuAlias(AllocatorBase* self)
    {
        return (StringAllocator*)self;
    }

    internal unsafe static void NoOpDzAssign(StringAssignable* self, StringAssignable* _Right)
    {
    }

    internal unsafe static void NoOpBxtyRelease(BufferBase.BufferStorage* self)
    {
    }

    internal unsafe static void NoOpGlRelease(BufferBase* self)
    {
    }

    /// <summary>
    /// Stores the new length and a zero terminator at that index without checking capacity. The
    /// caller must ensure that _New_size is inside the buffer that cvq returns.
    /// </summary>
    internal unsafe static void SetLengthUnchecked(Key2* self, uint _New_size)
    {
        *(int*)((ulong)self + 16uL) = (int)_New_size;
        *(sbyte*)((ulong)cvq((StringBufferBase*)self) + (ulong)_New_size) = 0;
    }

    /// <summary>
    /// Writes _Count copies of _Ch, 2 bytes each, starting at _First. It returns the start rather
    /// than the end of the filled range. Example: _Count 3 fills bytes 0 through 5.
    /// </summary>
    internal unsafe static char* FillCharacters(char* _First, uint _Count, [MarshalAs(UnmanagedType.U2)] char _Ch)
    {
        char* ptr;
        uint num = _Count;
        ptr = _First;
        // A zero count skips the do-while loop entirely, so no memory is written.
        if (0u < _Count)
        {
            do
            {
                *(ushort*)ptr = (ushort)_Ch;
                ptr = (char*)((ulong)ptr + 2uL);
                num--;
            }
            while (num > 0);
        }

        return _First;
    }

    internal unsafe static void NoOpPointerRange(char** _First, char** _Last)
    {
    }

    /// <summary>
    /// Returns true when the unsigned value is at most 2147483647, meaning it can be cast to int
    /// without turning negative.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool FitsInt32(uint _Value)
    {
        int result;
        {
            bool flag = _Value <= 2147483647;
            result = (flag ? 1 : 0);
        }

        return ((byte)result) != 0;
    }

    /// <summary>
    /// Scans 16-bit characters from _First and stops at the first backslash or forward slash. The
    /// _Pred argument is not consulted. It returns _Last when no separator is found or the range is
    /// empty.
    /// </summary>
    internal unsafe static char* FindFirstSeparator(char* _First, char* _Last, std.filesystem._Is_slash_oper _Pred)
    {
        var ptr = _First;
        if (_First != _Last)
        {
            do
            {
                var c = *ptr;
                if (c == '\\' || c == '/')
                {
                    break;
                }

                ptr = (char*)((ulong)ptr + 2uL);
            }
            while (ptr != _Last);
        }

        return ptr;
    }

    /// <summary>
    /// Reads the 32-bit word at _It and returns it as a character pointer.
    /// </summary>
    internal unsafe static char* GetPointerTarget(char** _It)
    {
        return (char*)*(int*)_It;
    }

    internal unsafe static char* ReadPointerValue(char** _It)
    {
        return (char*)*(int*)_It;
    }

    /// <summary>
    /// Mirror of FindFirstSeparator: skips backslashes and forward slashes and returns the first
    /// other character, or _Last if the range holds only separators.
    /// </summary>
    internal unsafe static char* FindFirstNonSeparator(char* _First, char* _Last, std.filesystem._Is_slash_oper _Pred)
    {
        var ptr = _First;
        if (_First != _Last)
        {
            do
            {
                var c = *ptr;
                if (c != '\\' && c != '/')
                {
                    break;
                }

                ptr = (char*)((ulong)ptr + 2uL);
            }
            while (ptr != _Last);
        }

        return ptr;
    }

    internal unsafe static char** IdentityCharPtrPtr(char** _Arg)
    {
        return _Arg;
    }

    internal unsafe static Key2* IdentityString(Key2* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Zeroes the three pointer words (first, last, end), giving an empty container. The tag and
    /// allocator arguments are not used.
    /// </summary>
    internal unsafe static CompressedPairBase* InitEmptyTriple(CompressedPairBase* self, _One_then_variadic_args_t tag, AllocatorRef* _Val1)
    {
        *(int*)self = 0;
        *(int*)((ulong)self + 4uL) = 0;
        *(int*)((ulong)self + 8uL) = 0;
        return self;
    }

    internal unsafe static BufferBase* IdentityGl(BufferBase* _Val)
    {
        return _Val;
    }

    internal unsafe static StringAllocator* IdentityGu2(StringAllocator* _Arg)
    {
        return _Arg;
    }

    internal unsafe static char* IdentityChar(char* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Copies the 32-bit pointer word stored at _Val into _Obj.
    /// </summary>
    internal unsafe static void AssignPointer(char** _Obj, char** _Val)
    {
        *(int*)_Obj = *(int*)_Val;
    }

    internal unsafe static void CopyPointerValue(char** _Obj, char** _Val)
    {
        *(int*)_Obj = *(int*)_Val;
    }

    internal unsafe static void NoOpPointerRelease(char** _Obj)
    {
    }

    /// <summary>
    /// Leaves self unchanged and returns it, since the allocator carries no state to copy.
    /// </summary>
    [SpecialName]
    internal unsafe static AllocatorRef* AssignAllocator(AllocatorRef* self, AllocatorRef* other)
    {
        return self;
    }

    [SpecialName]
    internal unsafe static AllocatorTraitsA* AssignTraitsA(AllocatorTraitsA* self, AllocatorTraitsA* other)
    {
        return self;
    }

    [SpecialName]
    internal unsafe static AllocatorTraitsB* AssignTraitsB(AllocatorTraitsB* self, AllocatorTraitsB* other)
    {
        return self;
    }

    /// <summary>
    /// Passes the first word to bsy only when it is non-zero, so an empty header is left alone.
    /// </summary>
    internal unsafe static void ReleaseVectorHeader(VectorHeader* self)
    {
        var num = *(uint*)self;
        if (num != 0)
        {
            bsy(num);
        }
    }

    /// <summary>
    /// Checks the requested capacity against MaxVectorCount (calling ccs if it is larger) before
    /// AllocateVectorBuffer sets up the three pointers.
    /// </summary>
    internal unsafe static void ReserveVectorCapacity(VectorBase* self, uint _Newcapacity)
    {
        if (_Newcapacity > MaxVectorCount(self))
        {
            ccs();
        }

        AllocateVectorBuffer(self, _Newcapacity);
    }

    /// <summary>
    /// Allocates room for _Newcapacity 24-byte elements. It sets first and last to the start, so
    /// the vector is empty, and sets end to start plus capacity × 24. Example: capacity 4 sets end
    /// 96 bytes past first.
    /// </summary>
    internal unsafe static void AllocateVectorBuffer(VectorBase* self, uint _Newcapacity)
    {
        var ptr = AllocateRawStorage((AllocatorRef*)self, _Newcapacity);
        *(int*)self = (int)ptr;
        *(int*)((ulong)self + 4uL) = (int)ptr;
        *(int*)((ulong)self + 8uL) = (int)((ulong)(uint)((int)_Newcapacity * 24) + (ulong)ptr);
    }

    /// <summary>
    /// 178956970 is the largest count whose size in bytes, count × 24, still fits in 32 bits
    /// (4294967295 / 24 rounded down).
    /// </summary>
    internal unsafe static uint MaxVectorCount(VectorBase* self)
    {
        return 178956970u;
    }

    internal unsafe static AllocatorRef* AsVectorAllocator(VectorBase* self)
    {
        return (AllocatorRef*)self;
    }

    internal unsafe static uint MaxAllocatorCount(AllocatorRef* allocator)
    {
        return 178956970u;
    }

    internal unsafe static AllocatorRef* AsAllocatorView(CompressedPairBase* self)
    {
        return (AllocatorRef*)self;
    }

    internal unsafe static _Generic_error_category* IdentityGenericErrorCategory(_Generic_error_category* _Val)
    {
        return _Val;
    }

    internal unsafe static _System_error_category* IdentitySystemErrorCategory(_System_error_category* _Val)
    {
        return _Val;
    }

    internal unsafe static void AssignIterator(char** _It, char** _UIt)
    {
        *(int*)_It = *(int*)_UIt;
    }

    internal unsafe static PairBase* CopyPairBase(PairBase* self, PairBase* _Source)
    {
        *(int*)self = *(int*)_Source;
        *(int*)((ulong)self + 4uL) = *(int*)((ulong)_Source + 4uL);
        return self;
    }

    /// <summary>
    /// Builds a view over a zero-terminated byte string. The first word is the start, and the
    /// second is the byte count found by walking to the terminator. Example: "abc" stores length 3.
    /// An empty string skips the loop and stores 0.
    /// </summary>
    internal unsafe static StringView* InitViewFromCString(StringView* self, CharPtrHolder* _Source)
    {
        *(int*)self = (int)_Source;
        CharPtrHolder* ptr = _Source;
        if (*(sbyte*)_Source != 0)
        {
            do
            {
                ptr = (CharPtrHolder*)((ulong)ptr + 1uL);
            }
            while (*(sbyte*)ptr != 0);
        }

        // The length excludes the terminator because ptr stops on the zero byte itself.
        var num = (int)((byte*)ptr - (byte*)_Source);
        *(int*)((ulong)self + 4uL) = num;
        return self;
    }

    internal unsafe static sbyte* CastToSByteBuffer(CharPtrHolder* _It)
    {
        return (sbyte*)_It;
    }

    internal unsafe static tagPROCESSENTRY32* IdentityProcessEntry(tagPROCESSENTRY32* _Arg)
    {
        return _Arg;
    }

    internal unsafe static tagMODULEENTRY32* IdentityModuleEntry(tagMODULEENTRY32* _Arg)
    {
        return _Arg;
    }

    internal unsafe static AllocatorRef* IdentityAllocatorRef(AllocatorRef* _Arg)
    {
        return _Arg;
    }

    internal unsafe static Key2** IdentityStringPtrPtr(Key2** _Arg)
    {
        return _Arg;
    }

    internal unsafe static Key2* ReadStringPointer(Key2** _It)
    {
        return (Key2*)*(int*)_It;
    }

    /// <summary>
    /// Allocates one character more than *_Capacity, leaving room for a terminator, then restores
    /// the capacity value. The caller's capacity is unchanged on return. Example: capacity 15
    /// requests 16 characters, which is 32 bytes.
    /// </summary>
    internal unsafe static char* AllocateGrowingCharBuffer(StringAllocator* _Al, uint* _Capacity)
    {
        *(int*)_Capacity = *(int*)_Capacity + 1;
        var num = *(uint*)_Capacity;
        var result = AllocateCharBuffer(_Al, num);
        *(int*)_Capacity = *(int*)_Capacity + -1;
        return result;
    }

    internal unsafe static StringAllocator* IdentityGuArg(StringAllocator* _Arg)
    {
        return _Arg;
    }

    internal unsafe static char** IdentityCharPtrVal(char** _Val)
    {
        return _Val;
    }

    internal unsafe static char** IdentityCharPtrArg(char** _Arg)
    {
        return _Arg;
    }

    internal unsafe static char** IdentityCharPtrArgAlt(char** _Arg)
    {
        return _Arg;
    }

    internal unsafe static int* CastToIntPointer(IntHolder* _Source)
    {
        return (int*)_Source;
    }

    internal unsafe static int* CastToIntPointerAlt(IntHolder* _Source)
    {
        return (int*)_Source;
    }

    /// <summary>
    /// Reinterprets the bits of the unsigned value as int, so 4294967295 comes back as -1.
    /// </summary>
    internal unsafe static int ReadUIntAsInt(uint* _Source)
    {
        return *(int*)_Source;
    }

    /// <summary>
    /// Reads the element count through the pointer and allocates that many 24-byte slots.
    /// </summary>
    internal unsafe static Key2* AllocateVectorStorageFromCount(AllocatorRef* _Al, uint* _Count)
    {
        return AllocateRawStorage(_Al, *_Count);
    }

    [SpecialName]
    internal unsafe static StringView* AssignStringView(StringView* self, StringView* other)
    {
        *(int*)self = *(int*)other;
        *(int*)((ulong)self + 4uL) = *(int*)((ulong)other + 4uL);
        return self;
    }

    /// <summary>
    /// Copies the proxy's second word (the current position) into its first word and returns that
    /// position, leaving both words equal.
    /// </summary>
    internal unsafe static Key2* ReleaseVectorProxyFirst(VectorProxy* self)
    {
        var ptr = *(int*)((ulong)self + 4uL);
        *(int*)self = ptr;
        return (Key2*)ptr;
    }

    /// <summary>
    /// Starts a proxy whose first and current words both point at _Dest, with the allocator stored
    /// in the third word. PushBackVectorProxy then advances only the current word.
    /// </summary>
    internal unsafe static VectorProxy* InitVectorProxy(VectorProxy* self, Key2* _Dest, AllocatorRef* _Al_)
    {
        *(int*)self = (int)_Dest;
        *(int*)((ulong)self + 4uL) = (int)_Dest;
        *(int*)((ulong)self + 8uL) = (int)_Al_;
        return self;
    }

    /// <summary>
    /// Allocates _Count 24-byte elements. Counts above 178956970 go to awe first, because count ×
    /// 24 would overflow 32 bits.
    /// </summary>
    internal unsafe static Key2* AllocateRawStorage(AllocatorRef* self, uint _Count)
    {
        if (_Count > 178956970u)
        {
            awe();
        }

        var num = _Count * 24;
        void* result;
        // A zero-byte request returns null and allocates nothing.
        if (num != 0)
        {
            // Requests of 4096 bytes or more use AllocateWithHeader, while smaller ones use @new.
            // Example: 200 elements is 4800 bytes and takes the header path, while 100 elements is
            // 2400 bytes.
            if (num >= 4096u)
            {
                result = (void*)AllocateWithHeader(num);
            }
            else
            {
                result = @new(num);
            }
        }
        else
        {
            result = (void*)0;
        }

        return (Key2*)result;
    }

    internal unsafe static StringAllocator* IdentityGuArgAlt(StringAllocator* _Arg)
    {
        return _Arg;
    }

    internal unsafe static Key2** IdentityStringPtrArg(Key2** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Constructs a copy of _Val at the current position with bak, then moves the position one
    /// 24-byte element forward.
    /// </summary>
    internal unsafe static void PushBackVectorProxy(VectorProxy* self, Key2* _Val)
    {
        bak((Key2*)*(int*)((ulong)self + 4uL), _Val);
        *(int*)((ulong)self + 4uL) = *(int*)((ulong)self + 4uL) + 24;
    }

    internal unsafe static char* AllocateCharBufferFromCount(StringAllocator* _Al, uint* _Count)
    {
        return AllocateCharBuffer(_Al, *_Count);
    }

    /// <summary>
    /// Returns the byte size of _Count 24-byte elements. It uses the same 178956970 limit as
    /// AllocateRawStorage so that the multiplication cannot wrap.
    /// </summary>
    internal static uint ComputeVectorBytes(uint _Count)
    {
        if (_Count > 178956970u)
        {
            awe();
        }

        return _Count * 2u * 12u;
    }

    /// <summary>
    /// Allocates _Count 2-byte characters. The 2147483647 limit keeps _Count &lt;&lt; 1 within 32
    /// bits.
    /// </summary>
    internal unsafe static char* AllocateCharBuffer(StringAllocator* self, uint _Count)
    {
        if (_Count > 2147483647u)
        {
            awe();
        }

        // The byte count is the character count doubled. Example: 3000 characters need 6000 bytes,
        // which is at least 4096, so AllocateWithHeader is used.
        var num = _Count << 1;
        void* result;
        if (num != 0)
        {
            if (num >= 4096u)
            {
                result = (void*)AllocateWithHeader(num);
            }
            else
            {
                result = @new(num);
            }
        }
        else
        {
            result = (void*)0;
        }

        return (char*)result;
    }

    internal unsafe static void ReleaseRawStorage(AllocatorRef* allocator, Key2* _Ptr, Key2* value)
    {
        bak(_Ptr, value);
    }

    /// <summary>
    /// Doubles the count after the same 2147483647 guard used by AllocateCharBuffer, so the shift
    /// cannot lose the top bit.
    /// </summary>
    internal static uint DoubleCount(uint _Count)
    {
        if (_Count > 2147483647u)
        {
            awe();
        }

        return _Count << 1;
    }

    /// <summary>
    /// Returns _Where unchanged. The size and tag are not used.
    /// </summary>
    internal unsafe static void* PlacementNew(uint size, void* _Where, u.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Works on the member at byte offset 112, calling cfe on it first and csd afterwards.
    /// </summary>
    internal unsafe static void ResetStateHolder(StateHolder* self)
    {
        var ptr = (StateHolder*)((ulong)self + 112uL);
        cfe(ptr);
        csd((StateMember*)ptr);
    }

    /// <summary>
    /// Removes the last character. Example: length 5 becomes 4, and a zero is written at byte 4.
    /// The string must be non-empty for the new length to stay valid.
    /// </summary>
    internal unsafe static void TruncateString(Key2* self)
    {
        var num = *(int*)((ulong)self + 16uL) - 1;
        *(int*)((ulong)self + 16uL) = num;
        *(sbyte*)((ulong)cvq((StringBufferBase*)self) + (ulong)num) = 0;
    }

    internal unsafe static void* PlacementNew(uint size, void* _Where, l.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Math.Abs on long throws OverflowException for long.MinValue, because its positive value does
    /// not fit in a long.
    /// </summary>
    internal static long AbsoluteLong(long _X)
    {
        return Math.Abs(_X);
    }

    /// <summary>
    /// Steps back from _Last over characters that are not separators and stops just after the last
    /// backslash or slash. It never goes past the start of the relative part, which is the point
    /// after the root name and its separators. Example: for "C:\dir\file" it returns the position
    /// just after "dir\". With no separator in the relative part it returns that part's start.
    /// </summary>
    internal unsafe static char* TrimTrailingSeparators(char* _First, char* _Last)
    {
        // ptr marks where the relative part begins: FindRootNameEnd skips the root name, then
        // FindFirstNonSeparator skips the separators after it.
        var ptr = FindFirstNonSeparator(FindRootNameEnd(_First, _Last), _Last, ajj);
        if (ptr != _Last)
        {
            do
            {
                // The character examined is the one just before _Last, so _Last always stays one
                // past a kept character.
                var ptr2 = (char*)((ulong)_Last - 2uL);
                var c = *ptr2;
                if (c == '\\' || c == '/')
                {
                    break;
                }

                _Last = ptr2;
            }
            while (ptr != _Last);
        }

        return _Last;
    }

    /// <summary>
    /// Finds where an extension begins inside [_Filename, _Ads). If there is none, it returns _Ads.
    /// </summary>
    internal unsafe static char* FindExtensionDot(char* _Filename, char* _Ads)
    {
        // An empty name has no extension.
        if (_Filename == _Ads)
        {
            return _Ads;
        }

        var ptr = (char*)((ulong)_Ads - 2uL);
        // A name of a single character, including ".", has no extension.
        if (_Filename == ptr)
        {
            return _Ads;
        }

        // A trailing dot counts as the extension start, except in the name "..", which is returned
        // as having none.
        if (*(ushort*)ptr == 46)
        {
            if (_Filename == ptr - 1 && *(ushort*)(ptr - 1) == 46)
            {
                return _Ads;
            }

            return ptr;
        }
        else
        {
            // The backward scan stops before reaching _Filename, so a leading dot never counts.
            // Example: "a.txt" returns the dot at index 1, and ".x" returns _Ads.
            ptr = (char*)((ulong)ptr - 2uL);
            while (_Filename != ptr)
            {
                if (*(ushort*)ptr == 46)
                {
                    return ptr;
                }

                ptr = (char*)((ulong)ptr - 2uL);
            }

            return _Ads;
        }
    }

    /// <summary>
    /// Returns true when FindSubstringFrom, starting at offset 0, reports any position other than
    /// uint.MaxValue, the value used for no match.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ContainsSubstring(Key2* _this, Key2* what)
    {
        int result;
        {
            bool flag = FindSubstringFrom(_this, what, 0u) != uint.MaxValue;
            result = (flag ? 1 : 0);
        }

        return ((byte)result) != 0;
    }

    /// <summary>
    /// Returns 1 when every byte of the string passes isdigit and 0 at the first byte that fails.
    /// An empty string returns 1.
    /// </summary>
    internal unsafe static int IsAllDigits(Key2* str)
    {
        var ptr = bbv((StringBufferBase*)str);
        var ptr2 = bbv((StringBufferBase*)str);
        // The end pointer is the data start plus the length word at offset 16.
        var ptr3 = (sbyte*)((ulong)(uint)(*(int*)((ulong)str + 16uL)) + (ulong)ptr2);
        while (ptr != ptr3)
        {
            var num = (byte)(*ptr);
            // Each byte is widened as unsigned before isdigit, so bytes above 127 are passed as
            // 128–255 rather than as negative values.
            if (isdigit(num) == 0)
            {
                return 0;
            }

            ptr = (sbyte*)((ulong)ptr + 1uL);
        }

        return 1;
    }

    /// <summary>
    /// Passes the space code 32 to cgf and narrows its unsigned result to int.
    /// </summary>
    internal unsafe static int CountLeadingSpaces(Key2* str)
    {
        return (int)cgf(str, 32);
    }

    /// <summary>
    /// Counts matches that do not overlap, because each new search starts one search length past
    /// the previous match. Example: "aaaa" with "aa" gives 2.
    /// </summary>
    internal unsafe static uint CountOccurrences(Key2* input, Key2* search)
    {
        uint num;
        uint num2 = 0u;
        // An empty search string returns 0 immediately. SearchBytes would otherwise match it at
        // every offset without end.
        if (*(int*)((ulong)search + 16uL) == 0)
        {
            return num2;
        }

        num = FindSubstringFrom(input, search, 0u);
        while (num != uint.MaxValue)
        {
            num2 += 1u;
            num = FindSubstringFrom(input, search, (uint)(*(int*)((ulong)search + 16uL)) + num);
        }

        return num2;
    }

    /// <summary>
    /// Replaces every match of search in input, in place, and returns input.
    /// </summary>
    internal unsafe static Key2* ReplaceAll(Key2* input, Key2* search, Key2* replace)
    {
        // An empty search string leaves input untouched, which prevents an endless loop of
        // zero-length matches.
        if (*(int*)((ulong)search + 16uL) == 0)
        {
            return input;
        }

        var num = FindSubstringFrom(input, search, 0u);
        while (num != uint.MaxValue)
        {
            var num2 = (uint)(*(int*)((ulong)search + 16uL));
            var num3 = (uint)(*(int*)((ulong)replace + 16uL));
            var ptr = bbv((StringBufferBase*)replace);
            // cho receives the match offset, the search length, and the replacement's data and
            // length.
            cho(input, num, num2, ptr, num3);
            // The next search starts after the inserted replacement text, so text just inserted is
            // never searched again. Example: replacing "a" with "aa" in "a" gives "aa" and stops.
            num = FindSubstringFrom(input, search, (uint)(*(int*)((ulong)replace + 16uL)) + num);
        }

        return input;
    }

    /// <summary>
    /// Returns true for bytes that isspace rejects. The traits pointer is not used.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsNonSpaceCharA(StringTraitsA* traits, byte ch)
    {
        return (isspace(ch) == 0) ? true : false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsNonSpaceCharB(StringTraitsB* traits, byte ch)
    {
        return (isspace(ch) == 0) ? true : false;
    }

    internal unsafe static void PushBackVector(VectorBase* self, Key2* _Val)
    {
        PushBackStorage(self, _Val);
    }

    internal unsafe static void PushBackVectorAlt(VectorBase* self, Key2* _Val)
    {
        EmplaceBackStorage(self, _Val);
    }

    /// <summary>
    /// Takes over _Right's three pointer words and zeroes each one in _Right, leaving it empty. All
    /// three are read before self is written, so passing the same object for both arguments keeps
    /// its contents.
    /// </summary>
    internal unsafe static VectorBase* MoveVectorFrom(VectorBase* self, VectorBase* _Right)
    {
        var num = *(int*)((ulong)_Right + 8uL);
        *(int*)((ulong)_Right + 8uL) = 0;
        var num2 = *(int*)((ulong)_Right + 4uL);
        *(int*)((ulong)_Right + 4uL) = 0;
        var num3 = *(int*)_Right;
        *(int*)_Right = 0;
        *(int*)self = num3;
        *(int*)((ulong)self + 4uL) = num2;
        *(int*)((ulong)self + 8uL) = num;
        return self;
    }

    /// <summary>
    /// Returns the address _Pos bytes past the span's first word.
    /// </summary>
    internal unsafe static byte* GetDataAt(SpanBase* self, uint _Pos)
    {
        return (byte*)(*(int*)self + (int)_Pos);
    }

    /// <summary>
    /// Returns the byte distance from first to last, which for this byte span is its element count.
    /// </summary>
    internal unsafe static uint GetSizeDifference(SpanBase* self)
    {
        return (uint)(*(int*)((ulong)self + 4uL) - *(int*)self);
    }

    internal unsafe static void ClearSpan(SpanBase* self)
    {
        chq(self);
    }

    internal unsafe static IteratorTq* IdentityTq(IteratorTq* self)
    {
        return self;
    }

    /// <summary>
    /// Searches for _Ch from offset _Off by passing the string data and its length to ciq.
    /// </summary>
    internal unsafe static uint FindCharFrom(Key2* self, sbyte _Ch, uint _Off)
    {
        var val = (uint)(*(int*)((ulong)self + 16uL));
        return ciq(bbv((StringBufferBase*)self), val, _Off, _Ch);
    }

    /// <summary>
    /// Collects the lengths and data pointers of both strings and lets SearchBytes do the matching.
    /// The result is an index into self, or uint.MaxValue when there is no match.
    /// </summary>
    internal unsafe static uint FindSubstringFrom(Key2* self, Key2* _Right, uint _Off)
    {
        var num = (uint)(*(int*)((ulong)_Right + 16uL));
        var needle = bbv((StringBufferBase*)_Right);
        var num2 = (uint)(*(int*)((ulong)self + 16uL));
        return SearchBytes(bbv((StringBufferBase*)self), num2, _Off, needle, num);
    }

    internal unsafe static sbyte* GetEndPointer(Key2* self)
    {
        return bbv((StringBufferBase*)self) + (ulong)(*(uint*)((ulong)self + 16uL));
    }

    internal unsafe static sbyte* GetDataStart(Key2* self)
    {
        return bbv((StringBufferBase*)self);
    }

    /// <summary>
    /// Writes data start plus length into the iterator, which is the position one past the last
    /// character.
    /// </summary>
    internal unsafe static IteratorX* GetEndIterator(Key2* self, IteratorX* iterator)
    {
        var ptr = bbv((StringBufferBase*)self);
        *(int*)iterator = (int)(*(int*)((ulong)self + 16uL) + (int)ptr);
        return iterator;
    }

    internal unsafe static IteratorX* GetStartIterator(Key2* self, IteratorX* iterator)
    {
        *(int*)iterator = (int)bbv((StringBufferBase*)self);
        return iterator;
    }

    /// <summary>
    /// Passes _Right's data and length to cho along with the offset and count to replace in self.
    /// </summary>
    internal unsafe static Key2* ReplaceRange(Key2* self, uint _Off, uint _Nx, Key2* _Right)
    {
        var val = (uint)(*(int*)((ulong)_Right + 16uL));
        var num = bbv((StringBufferBase*)_Right);
        return cho(self, _Off, _Nx, num, val);
    }

    internal unsafe static Key2* AppendChar(Key2* self, sbyte _Ch)
    {
        bbp(self, _Ch);
        return self;
    }

    /// <summary>
    /// Appends all of _Right by passing its data pointer and its length (offset 16) to boz.
    /// </summary>
    internal unsafe static Key2* AppendString(Key2* self, Key2* _Right)
    {
        var num = *(uint*)((ulong)_Right + 16uL);
        var num2 = bbv((StringBufferBase*)_Right);
        return boz(self, num2, num);
    }

    /// <summary>
    /// The early return skips bbm and bbs when a string is assigned to itself. bbm runs on self
    /// before bbs receives _Right.
    /// </summary>
    internal unsafe static Key2* AssignString(Key2* self, Key2* _Right)
    {
        if (self == _Right)
        {
            return self;
        }

        bbm(self);
        bbs(self, _Right);
        return self;
    }

    /// <summary>
    /// Stores the pointer and count as given. Unlike InitViewFromCString, it does not scan for a
    /// terminator.
    /// </summary>
    internal unsafe static StringView* InitViewFromPointer(StringView* self, sbyte* _Cts, uint _Count)
    {
        *(int*)self = (int)_Cts;
        *(int*)((ulong)self + 4uL) = (int)_Count;
        return self;
    }

    internal unsafe static IteratorTq* AsTqView(SpanBase* self)
    {
        return (IteratorTq*)self;
    }

    /// <summary>
    /// Moves the stored byte pointer by _Off, which may be negative.
    /// </summary>
    internal unsafe static IteratorS* AdvanceIteratorS(IteratorS* self, int _Off)
    {
        *(int*)self = *(int*)self + _Off;
        return self;
    }

    internal unsafe static IteratorTq* AsTqTriple(TriplePrefix* self)
    {
        return (IteratorTq*)self;
    }

    internal unsafe static IteratorX* AdvanceIteratorX(IteratorX* self, int _Off)
    {
        *(int*)self = *(int*)self + _Off;
        return self;
    }

    internal unsafe static char* FindPointerInRange(char* _First, char* _Last, char* _Val)
    {
        return FindCharInRange(_First, _Last, _Val);
    }

    internal unsafe static sbyte* ReadSbytePointer(sbyte** _Val)
    {
        return (sbyte*)*(int*)_Val;
    }

    internal unsafe static sbyte* ReadIteratorSPointer(IteratorS* _It)
    {
        return (sbyte*)*(int*)_It;
    }

    internal unsafe static sbyte* ReadIteratorXPointer(IteratorX* _It)
    {
        return (sbyte*)*(int*)_It;
    }

    internal unsafe static IteratorTs* AssignTs(IteratorTs* self, IteratorL* _It)
    {
        *(int*)self = *(int*)_It;
        return self;
    }

    internal unsafe static IteratorTs* AssignTsAlt(IteratorTs* self, IteratorL* _It)
    {
        *(int*)self = *(int*)_It;
        return self;
    }

    /// <summary>
    /// When last differs from end, spare capacity exists and the element goes in place. A full
    /// vector goes to cjy with the current last pointer.
    /// </summary>
    internal unsafe static Key2* PushBackStorage(VectorBase* self, Key2* _Val)
    {
        var ptr = (uint)(*(int*)((ulong)self + 4uL));
        if ((int)ptr != *(int*)((ulong)self + 8uL))
        {
            return EmplaceBackVectorSlow(self, _Val);
        }

        var num = (int)ptr;
        return cjy(self, num, _Val);
    }

    /// <summary>
    /// Same split as PushBackStorage: in place when there is room, otherwise cka with the current
    /// last pointer.
    /// </summary>
    internal unsafe static Key2* EmplaceBackStorage(VectorBase* self, Key2* _Val)
    {
        var ptr = (uint)(*(int*)((ulong)self + 4uL));
        if ((int)ptr != *(int*)((ulong)self + 8uL))
        {
            return EmplaceBackVectorFast(self, _Val);
        }

        var num = (int)ptr;
        return cka(self, num, _Val);
    }

    internal unsafe static AllocatorRef* IdentityAllocatorArg(AllocatorRef* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Stores the new value and returns the previous one, as an exchange.
    /// </summary>
    internal unsafe static Key2* SwapPointerValue(Key2** _Val, void** _New_val)
    {
        var num = *(int*)_Val;
        *(int*)_Val = *(int*)_New_val;
        return (Key2*)num;
    }

    /// <summary>
    /// Copies the three given pointer words into first, last and end. The allocator argument is
    /// ignored.
    /// </summary>
    internal unsafe static CompressedPairBase* InitVectorRange(CompressedPairBase* self, _One_then_variadic_args_t tag, AllocatorRef* _Val1, Key2** _Val2, Key2** _Val3, Key2** _Val4)
    {
        *(int*)self = *(int*)_Val2;
        *(int*)((ulong)self + 4uL) = *(int*)_Val3;
        *(int*)((ulong)self + 8uL) = *(int*)_Val4;
        return self;
    }

    /// <summary>
    /// Resizes the byte span. Shrinking moves last to first + _Newsize. An equal size does nothing.
    /// Growth within capacity has cke fill the new bytes and set last. Growth past capacity goes to
    /// ckd.
    /// </summary>
    internal unsafe static void ResizeSpan(SpanBase* self, uint _Newsize, _Value_init_tag* _Val)
    {
        var num = (uint)(*(int*)((ulong)self + 4uL));
        uint num2 = *(uint*)self;
        var num3 = num - num2;
        if (_Newsize < num3)
        {
            *(int*)((ulong)self + 4uL) = (int)((uint)num2 + _Newsize);
            return;
        }
        else
        {
            if (_Newsize <= num3)
            {
                return;
            }

            if (_Newsize <= (uint)(*(int*)((ulong)self + 8uL) - (int)((uint)num2)))
            {
                // Example: size 4, capacity 8 and _Newsize 6 pass the old last pointer and a count
                // of 2 to cke, and its result becomes the new last.
                byte* last = (byte*)num;
                *(int*)((ulong)self + 4uL) = (int)cke(last, _Newsize - num3, (IteratorTq*)self);
                return;
            }

            ckd(self, _Newsize, _Val);
            return;
        }
    }

    /// <summary>
    /// Finds the first occurrence of needle in haystack at or after startAt, returning its byte
    /// index or uint.MaxValue. Example: "abcabc", "ca" and 0 return 2.
    /// </summary>
    internal unsafe static uint SearchBytes(sbyte* haystack, uint haystackSize, uint startAt, sbyte* needle,
        uint needleSize)
    {
        // Rejects a needle longer than the haystack first, so haystackSize - needleSize cannot
        // wrap around when startAt is checked.
        if (needleSize > haystackSize || startAt > haystackSize - needleSize)
        {
            return uint.MaxValue;
        }

        // An empty needle matches at startAt itself.
        if (needleSize == 0)
        {
            return startAt;
        }

        // end is one past the last position where a full needle can still start. Example: size 6
        // and needle 2 allow starts 0 through 4.
        var end = (sbyte*)((ulong)haystack + haystackSize - needleSize + 1);
        var ptr = (sbyte*)((ulong)haystack + startAt);
        var first = *needle;
        for (;;)
        {
            sbyte* found = null;
            // Looks for the needle's first byte before running the full comparison.
            for (var scan = ptr; scan != end; scan++)
            {
                if (*scan == first)
                {
                    found = scan;
                    break;
                }
            }

            ptr = found;
            if (ptr == null)
            {
                return uint.MaxValue;
            }

            uint index = 0;
            while (index < needleSize && *(byte*)(ptr + index) == *(byte*)(needle + index))
            {
                index++;
            }

            if (index == needleSize)
            {
                return (uint)(ptr - haystack);
            }

            // After a partial match, the search resumes one byte later, so overlapping candidates
            // are still checked.
            ptr = (sbyte*)((ulong)ptr + 1uL);
        }
    }

    internal unsafe static sbyte* IdentitySbytePtr(sbyte* _Ptr)
    {
        return _Ptr;
    }

    internal unsafe static StringBufferBase* IdentityBufferBase(StringBufferBase* _Val)
    {
        return _Val;
    }

    internal unsafe static void NoOpIteratorXRange(IteratorX* _First, IteratorX* _Last)
    {
    }

    internal unsafe static sbyte* IdentitySbytePtrAlt(sbyte* _Ptr)
    {
        return _Ptr;
    }

    internal unsafe static void NoOpRangeGvPair(CharAllocator* _Left, CharAllocator* _Right)
    {
    }

    internal unsafe static IteratorS* IdentityIteratorS(IteratorS* _Arg)
    {
        return _Arg;
    }

    internal unsafe static void NoOpByteRange(byte* _First, byte* _Last, IteratorTq* _Al)
    {
    }

    /// <summary>
    /// Moves the stored pointer back by one byte in place.
    /// </summary>
    internal unsafe static IteratorTs* DecrementTs(IteratorTs* self)
    {
        *(int*)self = *(int*)self + -1;
        return self;
    }

    /// <summary>
    /// Returns the address one byte before the stored pointer without changing the iterator.
    /// </summary>
    internal unsafe static sbyte* PreviousPointer(IteratorTs* self)
    {
        return (sbyte*)(*(int*)self - 1);
    }

    internal unsafe static IteratorTs* AssignTsPointer(IteratorTs* self, sbyte* _Right)
    {
        *(int*)self = (int)_Right;
        return self;
    }

    internal unsafe static ViewTriple* InitViewTriple(ViewTriple* self, Key2* _First, Key2* _Last, Key2* _End)
    {
        *(int*)self = (int)_First;
        *(int*)((ulong)self + 4uL) = (int)_Last;
        *(int*)((ulong)self + 8uL) = (int)_End;
        return self;
    }

    internal unsafe static void NoOpSpanRange(SpanBase* self, byte* first, byte* last)
    {
    }

    internal unsafe static sbyte* ReadIteratorXValue(IteratorX* self)
    {
        return (sbyte*)*(int*)self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool CharsEqual(sbyte _Left, sbyte _Right)
    {
        return (_Left != _Right) ? false : true;
    }

    /// <summary>
    /// Searches 16-bit units for the value at _Val with __std_find_trivial_2 and returns _Last when
    /// it is absent.
    /// </summary>
    internal unsafe static char* FindCharInRange(char* _First, char* _Last, char* _Val)
    {
        var c = *(ushort*)_Val;
        int num;
        // A ushort cannot exceed 65535, so this branch leaves num at 1 and the search always runs.
        if (c > 65535u)
        {
            num = 0;
        }
        else
        {
            num = 1;
        }

        var num2 = ((byte)num);
        if (num2 == 0)
        {
            return _Last;
        }

        var val = c;
        var result = __std_find_trivial_2((void*)_First, (void*)_Last, val);
        return (char*)result;
    }

    internal unsafe static char* ReadCharPointer(char** _Val)
    {
        return (char*)*(int*)_Val;
    }

    internal unsafe static void AssignCharIterator(char** _It, char** _UIt)
    {
        *(int*)_It = *(int*)_UIt;
    }

    /// <summary>
    /// Reverses the bytes between the two pointers in place through
    /// __std_reverse_trivially_swappable_1.
    /// </summary>
    internal unsafe static void ReverseBytes(void* _First, void* _Last)
    {
        __std_reverse_trivially_swappable_1(_First, _Last);
    }

    /// <summary>
    /// Exchanges two bytes using a temporary variable.
    /// </summary>
    internal unsafe static void SwapChars(sbyte* _Left, sbyte* _Right)
    {
        var b = *(sbyte*)_Left;
        *_Left = *(sbyte*)_Right;
        *(sbyte*)_Right = b;
    }

    /// <summary>
    /// Searches bytes for the value at _Val with __std_find_trivial_1, passing it as an unsigned
    /// byte. Every sbyte lies within -128 to 127, so the search path is always taken.
    /// </summary>
    internal unsafe static sbyte* FindSbyteInRange(sbyte* _First, sbyte* _Last, sbyte* _Val)
    {
        var sb = *(sbyte*)_Val;
        int num;
        if (sb >= -128 && sb <= 127)
        {
            num = 1;
        }
        else
        {
            num = 0;
        }

        var num2 = ((byte)num);
        sbyte* result;
        if (num2 == 0)
        {
            result = _Last;
        }
        else
        {
            var val = sb;
            result = (sbyte*)__std_find_trivial_1((void*)_First, (void*)_Last, (byte)val);
        }

        return result;
    }

    internal unsafe static sbyte* IdentitySbytePtrArg(sbyte* _Arg)
    {
        return _Arg;
    }

    internal unsafe static TriplePrefix* InitTriplePrefix(TriplePrefix* self, _One_then_variadic_args_t tag, IteratorTq* _Val1)
    {
        *(int*)self = 0;
        *(int*)((ulong)self + 4uL) = 0;
        *(int*)((ulong)self + 8uL) = 0;
        return self;
    }

    /// <summary>
    /// Returns the byte count from _First to _Last, which is negative if _Last comes first.
    /// </summary>
    internal unsafe static int PointerDistance(sbyte* _First, sbyte* _Last)
    {
        return (int)(_Last - _First);
    }

    internal unsafe static sbyte** IdentitySbytePtrPtr(sbyte** _Arg)
    {
        return _Arg;
    }

    internal unsafe static void NoOpIteratorLRange(IteratorL* _First, IteratorL* _Last)
    {
    }

    internal unsafe static IteratorTs* CopyIteratorL(IteratorL* self, IteratorTs* _Dest)
    {
        *(int*)_Dest = *(int*)self;
        return _Dest;
    }

    /// <summary>
    /// Returns true when the two stored pointer words differ and false when they are equal.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool PointersEqual(IteratorTs* _Left, IteratorTs* _Right)
    {
        int result;
        {
            bool flag = *(int*)_Left == *(int*)_Right;
            result = ((!flag) ? 1 : 0);
        }

        return ((byte)result) != 0;
    }

    internal unsafe static void AssignIteratorLFromTs(IteratorL* _It, IteratorTs* _UIt)
    {
        *(int*)_It = *(int*)_UIt;
    }

    /// <summary>
    /// Builds a view from a string's data pointer and its length at offset 16, without copying the
    /// characters.
    /// </summary>
    internal unsafe static StringView* InitViewFromString(StringView* self, Key2* _Source)
    {
        var num = (uint)(*(int*)((ulong)_Source + 16uL));
        *(int*)self = (int)bbv((StringBufferBase*)_Source);
        *(int*)((ulong)self + 4uL) = (int)num;
        return self;
    }

    /// <summary>
    /// Constructs _Val with cvk in the spare slot at the last pointer, advances last by one 24-byte
    /// element, and returns the address of the new element. It assumes last is not equal to end.
    /// </summary>
    internal unsafe static Key2* EmplaceBackVectorSlow(VectorBase* self, Key2* _Val)
    {
        cvk((Key2*)*(int*)((ulong)self + 4uL), _Val);
        var num = *(int*)((ulong)self + 4uL);
        var result = num;
        *(int*)((ulong)self + 4uL) = num + 24;
        return (Key2*)result;
    }

    /// <summary>
    /// Same as EmplaceBackVectorSlow except that the element is constructed with bak.
    /// </summary>
    internal unsafe static Key2* EmplaceBackVectorFast(VectorBase* self, Key2* _Val)
    {
        bak((Key2*)*(int*)((ulong)self + 4uL), _Val);
        var num = *(int*)((ulong)self + 4uL);
        var result = num;
        *(int*)((ulong)self + 4uL) = num + 24;
        return (Key2*)result;
    }

    internal unsafe static AllocatorRef* IdentityAllocatorRefArg(AllocatorRef* _Arg)
    {
        return _Arg;
    }

    internal unsafe static Key2** IdentityStringPtrArgAlt(Key2** _Arg)
    {
        return _Arg;
    }

    internal unsafe static sbyte* ReadSbyteIterator(sbyte** _Val)
    {
        return (sbyte*)*(int*)_Val;
    }

    internal unsafe static sbyte** IdentitySbytePtrPtrArg(sbyte** _Arg)
    {
        return _Arg;
    }

    [SpecialName]
    internal unsafe static IteratorTq* AssignTqIterator(IteratorTq* self, IteratorTq* other)
    {
        return self;
    }

    /// <summary>
    /// Copies the span's second word into its first and returns that pointer, leaving both words
    /// equal.
    /// </summary>
    internal unsafe static byte* ReadSpanTPointer(SpanT* self)
    {
        var ptr = *(int*)((ulong)self + 4uL);
        *(int*)self = ptr;
        return (byte*)ptr;
    }

    internal unsafe static void NoOpSpanTRelease(SpanT* self)
    {
    }

    /// <summary>
    /// Starts the span with first and current both at _Dest and the allocator in the third word.
    /// </summary>
    internal unsafe static SpanT* InitSpanT(SpanT* self, byte* _Dest, IteratorTq* _Al_)
    {
        *(int*)self = (int)_Dest;
        *(int*)((ulong)self + 4uL) = (int)_Dest;
        *(int*)((ulong)self + 8uL) = (int)_Al_;
        return self;
    }

    /// <summary>
    /// Passes the first word to chq only when it is non-zero.
    /// </summary>
    internal unsafe static void ReleaseBufferU(BufferU* self)
    {
        var num = *(uint*)self;
        if (num != 0)
        {
            chq(num);
        }
    }

    internal unsafe static sbyte** CastToSbytePtrPtr(IteratorTs* self)
    {
        return (sbyte**)self;
    }

    internal unsafe static void NoOpVectorRange(VectorBase* self, Key2* first, Key2* last)
    {
    }

    /// <summary>
    /// Proposes a new capacity, measured in elements, that is 1.5 times the current one. The
    /// proposal is raised to _Newsize if smaller, and capped at MaxVectorCount when growing would
    /// pass it.
    /// </summary>
    internal unsafe static uint ComputeVectorGrowth(VectorBase* self, uint _Newsize)
    {
        // The current capacity is end minus first in bytes, divided by the 24-byte element size.
        var num = (uint)(((*(int*)((ulong)self + 8uL) - *(int*)self) / 24));
        var maxCount = MaxVectorCount(self);
        var num2 = num >> 1;
        // Comparing against max minus half avoids the overflow that computing num + num / 2 first
        // could cause.
        if (num > maxCount - num2)
        {
            return maxCount;
        }

        var num3 = num2 + num;
        uint result;
        // Example: capacity 10 gives 15, which is returned for _Newsize 12, while _Newsize 20 is
        // returned as 20.
        if (num3 >= _Newsize)
        {
            result = num3;
        }
        else
        {
            result = _Newsize;
        }

        return result;
    }

    /// <summary>
    /// Zeroes all three pointer words, so the container starts empty with no buffer.
    /// </summary>
    internal unsafe static EmptyContainer* InitEmptyContainer(EmptyContainer* self)
    {
        *(int*)self = 0;
        *(int*)((ulong)self + 4uL) = 0;
        *(int*)((ulong)self + 8uL) = 0;
        return self;
    }

    /// <summary>
    /// Checks _Newcapacity against MaxCapacity, calling ckq if it is larger, then lets
    /// AllocateBuffer set up the storage, as ReserveVectorCapacity does for vectors.
    /// </summary>
    internal unsafe static void ReserveSpan(SpanBase* self, uint _Newcapacity)
    {
        if (_Newcapacity > MaxCapacity(self))
        {
            ckq();
        }

        AllocateBuffer(self, _Newcapacity);
    }
}
