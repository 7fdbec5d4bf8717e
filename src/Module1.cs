/*
 * Low-level helpers for string-keyed tree containers and type-erased values. They read and write
 * raw memory at fixed byte offsets, with every pointer held as a 32-bit word. The allocation
 * helpers return null for a zero size, use @new below 4096 bytes, and use AllocateWithHeader from
 * 4096 bytes up; that path aligns the block to 32 bytes and stores the raw pointer just before the
 * returned address. Trees start from a head node made by CreateHeadNode or CreateMapHeadNode,
 * whose links point to itself and whose byte 13 is set; the subtree destroyers stop walking when
 * they reach that flag. Keys are compared byte by byte using their buffer pointer and the length
 * word at offset 16.
 */
using System;

internal partial class Module1
{
	/// <summary>
	/// Reads the word at _Val, overwrites it with the word at _New_val and returns the old one. If
	/// *_Val holds A and *_New_val holds B, *_Val ends as B, A is returned and _New_val is
	/// untouched.
	/// </summary>
	internal unsafe static std._Facet_base* ExchangeValue(std._Facet_base** _Val, void** _New_val)
	{
		std._Facet_base* result = (std._Facet_base*)(*(int*)_Val);
		*(int*)_Val = *(int*)_New_val;
		return result;
	}

	internal unsafe static std.TreeRoot* PassThroughGo(std.TreeRoot* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Turns a count of 48-byte elements into bytes. 89478485 is the largest count whose product
	/// with 48 fits in 32 bits (89478485 * 48 = 4294967280), so larger counts go to awe before the
	/// multiply.
	/// </summary>
	internal static uint ScaleCountBy48(uint _Count)
	{
		if (_Count > 89478485U)
		{
			Module1.awe();
		}
		return _Count * 48U;
	}

	internal unsafe static void* AllocateBytes(uint _Bytes)
	{
		if (_Bytes == 0U)
		{
			return null;
		}
		if (_Bytes >= 4096U)
		{
			return Module1.AllocateWithHeader(_Bytes);
		}
		return Module1.@new(_Bytes);
	}

	internal static int MaxSize()
	{
		return int.MaxValue;
	}

	/// <summary>
	/// Tears down the set by passing the same address to DestroyTree.
	/// </summary>
	internal unsafe static void ClearEntryBase(std.SetBase* self)
	{
		Module1.DestroyTree((std.TreeBase*)self);
	}

	internal unsafe static std.KeyComparer* ViewAsGroup(std.TreeBase* self)
	{
		return (std.KeyComparer*)self;
	}

	internal unsafe static void DestroyTree(std.TreeBase* self)
	{
		// bkm receives self twice, once viewed as the tree root and once as the node allocator, so
		// both views share one address.
		Module1.bkm((std.TreeRoot*)self, (std.NodeAllocator*)self);
	}

	/// <summary>
	/// Clears the 32-bit words at offsets 0 and 4 and returns self for chaining.
	/// </summary>
	internal unsafe static std.NodeHeader* ZeroInitPair(std.NodeHeader* self)
	{
		*(int*)self = 0;
		*(int*)((IntPtr)self + 4) = 0;
		return self;
	}

	internal unsafe static std.NodeHeader* ViewAsGe(std.ContainerBase* self)
	{
		return (std.NodeHeader*)self;
	}

	internal unsafe static std.KeyComparer* ViewContainerAsGs(std.ContainerBase* self)
	{
		return (std.KeyComparer*)self;
	}

	internal unsafe static std.Allocator* PassThroughAllocator(std.Allocator* self)
	{
		return self;
	}

	/// <summary>
	/// Strict less-than: true only when CompareKeys is negative, so two equal keys give false in
	/// both directions.
	/// </summary>
	internal unsafe static bool IsLessKey(std.KeyComparer* comparer, std.Key2* _Left, std.Key2* _Right)
	{
		return Module1.CompareKeys(_Left, _Right) < 0;
	}

	/// <summary>
	/// Clears offset 4, then refills it from bfi, called with the word at offset 0 and a count of
	/// 1. InitListWithAllocator must already have stored that offset-0 word.
	/// </summary>
	internal unsafe static void ResetNodeCount(std.ListHead* self)
	{
		*(int*)((IntPtr)self + 4) = 0;
		int num = *(int*)self;
		*(int*)((IntPtr)self + 4) = (int)Module1.bfi(num, 1U);
	}

	/// <summary>
	/// Stores the allocator pointer at offset 0 and leaves offset 4 empty; ResetNodeCount later
	/// fills offset 4 using the offset-0 word.
	/// </summary>
	internal unsafe static std.ListHead* InitListWithAllocator(std.ListHead* self, std.Allocator* _Al_)
	{
		*(int*)self = (int)_Al_;
		*(int*)((IntPtr)self + 4) = 0;
		return self;
	}

	internal unsafe static void ResetHeadCount(std.SetHead* self)
	{
		*(int*)((IntPtr)self + 4) = 0;
		int num = *(int*)self;
		*(int*)((IntPtr)self + 4) = (int)Module1.AllocateNodes((std.NodeAllocator*)num, 1U);
	}

	internal unsafe static std.SetHead* InitHeadWithAllocator(std.SetHead* self, std.NodeAllocator* _Al_)
	{
		*(int*)self = (int)_Al_;
		*(int*)((IntPtr)self + 4) = 0;
		return self;
	}

	internal unsafe static std.KeyComparer* ViewAsIterator(std.ListIterator* self)
	{
		return (std.KeyComparer*)self;
	}

	internal unsafe static std.KeyComparer* ViewAsList(std.ListView2* self)
	{
		return (std.KeyComparer*)self;
	}

	internal unsafe static std.TreeNodePtr* AllocateNodes(std.NodeAllocator* self, uint _Count)
	{
		if (_Count > 53687091U)
		{
			Module1.awe();
		}
		uint num = _Count * 80U;
		void* p;
		if (num == 0U)
		{
			p = null;
		}
		else if (num >= 4096U)
		{
			p = Module1.AllocateWithHeader(num);
		}
		else
		{
			p = Module1.@new(num);
		}
		return (std.TreeNodePtr*)p;
	}

	/// <summary>
	/// Copies the single pointer word at _Facvec into self; the tag parameter selects this
	/// overload.
	/// </summary>
	internal unsafe static std.ValueHolder* CopyFromPointer(std.ValueHolder* self, std._Zero_then_variadic_args_t _Unnamed_0, std._Facet_base** _Facvec)
	{
		*(int*)self = *(int*)_Facvec;
		return self;
	}

	/// <summary>
	/// Typed read of the held value: if _Any is null or bje finds no bool, awz is called; otherwise
	/// the bool that bje points at is returned. GetAnyUInt, GetAnyInt and GetAnyFloat follow the
	/// same pattern with bjh, bjf and bjj.
	/// </summary>
	internal unsafe static bool GetAnyBool(std.AnyValue* _Any)
	{
		bool* ptr = null;
		// The null test on _Any comes first, so bje is only called with a non-null argument; ptr
		// keeps bje's result for the read below.
		if (_Any == null || (ptr = Module1.bje(_Any)) == null)
		{
			Module1.awz();
		}
		return *ptr;
	}

	internal unsafe static uint GetAnyUInt(std.AnyValue* _Any)
	{
		uint* ptr = null;
		if (_Any == null || (ptr = Module1.bjh(_Any)) == null)
		{
			Module1.awz();
		}
		return (uint)(*ptr);
	}

	internal unsafe static int GetAnyInt(std.AnyValue* _Any)
	{
		int* ptr = null;
		if (_Any == null || (ptr = Module1.bjf(_Any)) == null)
		{
			Module1.awz();
		}
		return *ptr;
	}

	internal unsafe static float GetAnyFloat(std.AnyValue* _Any)
	{
		float* ptr = null;
		if (_Any == null || (ptr = Module1.bjj(_Any)) == null)
		{
			Module1.awz();
		}
		return *ptr;
	}

	internal unsafe static std.Key2* ViewAsKey(std.KeyWrapper* _Val)
	{
		return (std.Key2*)_Val;
	}

	/// <summary>
	/// Same strict ordering as IsLessKey, without a comparer object.
	/// </summary>
	internal unsafe static bool IsKeyLess(std.Key2* _Left, std.Key2* _Right)
	{
		return Module1.CompareKeys(_Left, _Right) < 0;
	}

	internal unsafe static std.TreeNodePtr** PassThroughNodePtr(std.TreeNodePtr** _Arg)
	{
		return _Arg;
	}

	internal unsafe static bool* PassThroughBool(bool* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.PairFirst* InitPairFirstFromKey(std.PairFirst* self, std.Key2* _This_arg)
	{
		*(int*)self = (int)_This_arg;
		return self;
	}

	internal unsafe static std.piecewise_construct_t* PassThroughPiecewise(std.piecewise_construct_t* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.PairFirst* PassThroughPairFirst(std.PairFirst* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.Wrapper* PassThroughWrapper(std.Wrapper* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void AssignNodePtr(std.TreeNodePtr** _Obj, std.TreeNodePtr** _Right)
	{
		*(int*)_Obj = *(int*)_Right;
	}

	internal unsafe static std.TreeNodePtr** PassThroughNodeRef(std.TreeNodePtr** _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.Key2* ViewKeyHolderAsKey(std.KeyHolder* _Val)
	{
		return (std.Key2*)_Val;
	}

	internal unsafe static std.NodePtrWrapper** PassThroughGdRef(std.NodePtrWrapper** _Arg)
	{
		return _Arg;
	}

	internal unsafe static void AssignGdPtr(std.NodePtrWrapper** _Obj, std.NodePtrWrapper** _Right)
	{
		*(int*)_Obj = *(int*)_Right;
	}

	internal unsafe static std.NodePtrWrapper** PassThroughGdPtrRef(std.NodePtrWrapper** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Exchange on a wrapper slot: returns the previous pointer and installs the one held at
	/// _New_val.
	/// </summary>
	internal unsafe static std.NodePtrWrapper* ExchangeGdPointer(std.NodePtrWrapper** _Val, std.NodePtrWrapper** _New_val)
	{
		std.NodePtrWrapper* result = (std.NodePtrWrapper*)(*(int*)_Val);
		*(int*)_Val = *(int*)_New_val;
		return result;
	}

	/// <summary>
	/// Dereferences _Count and forwards it to AllocateCharBuffer, so that method's size rules (null
	/// for 0, the header path from 4096) apply unchanged.
	/// </summary>
	internal unsafe static sbyte* AllocateCharsFromRef(std.CharAllocator* _Al, uint* _Count)
	{
		return Module1.AllocateCharBuffer(_Al, (uint)(*(int*)_Count));
	}

	internal unsafe static sbyte** PassThroughCharPtrRef(sbyte** _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.NodePtrWrapper** PassThroughGdSlot(std.NodePtrWrapper** _Val)
	{
		return _Val;
	}

	internal unsafe static std.Key2* PassThroughKey(std.Key2* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Stores the key's address, not a copy, so the iterator refers to the caller's key object.
	/// </summary>
	internal unsafe static std.Iterator* InitIteratorFromKey(std.Iterator* self, std.Key2* _This_arg)
	{
		*(int*)self = (int)_This_arg;
		return self;
	}

	/// <summary>
	/// Over-allocates, then hands out a 32-byte aligned address inside the raw block and keeps the
	/// raw pointer in the four bytes just below it.
	/// </summary>
	internal unsafe static void* AllocateWithHeader(uint _Bytes)
	{
		// The 35 extra bytes cover up to 31 bytes lost to rounding plus the 4-byte slot for the
		// raw pointer. If the sum wraps past 32 bits it comes out no larger than _Bytes, and that
		// case goes to awe.
		uint num = _Bytes + 35U;
		if (num <= _Bytes)
		{
			Module1.awe();
		}
		uint num2 = (uint)Module1.@new(num);
		if (num2 != 0U)
		{
			// Rounds num2 + 35 down to a multiple of 32 by clearing the low five bits, which
			// always leaves at least 4 bytes below the result. Example: a raw block at 0x1000
			// gives 0x1023 & ~31 = 0x1020, and 0x1000 is written at 0x101C.
			void* result = (void*)(num2 + 35U & 4294967264U);
			*(int*)((IntPtr)result - 4) = (int)num2;
			return result;
		}
		// A zero raw address is passed to _invalid_parameter_noinfo_noreturn, then null is
		// returned.
		Module1._invalid_parameter_noinfo_noreturn();
		return null;
	}

	internal unsafe static std.NodeHeader* PassThroughNodeHeader(std.NodeHeader* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Byte-count helper that uses the same 80-byte size and overflow limit as AllocateNodes.
	/// </summary>
	internal static uint ScaleCountBy80(uint _Count)
	{
		if (_Count > 53687091U)
		{
			Module1.awe();
		}
		return _Count * 80U;
	}

	/// <summary>
	/// Passes each key's buffer (from bbv) and its length word at offset 16 to bls and returns
	/// bls's result unchanged. IsLessKey, IsKeyLess and IsNodeBelowKey interpret the sign of that
	/// result.
	/// </summary>
	internal unsafe static int CompareKeys(std.Key2* _Left, std.Key2* _Right)
	{
		return Module1.bls(Module1.bbv((std.StringBufferBase*)_Left), (uint)(*(int*)((IntPtr)_Left + 16)), Module1.bbv((std.StringBufferBase*)_Right), (uint)(*(int*)((IntPtr)_Right + 16)));
	}

	/// <summary>
	/// Characters take one byte each, so _Count is used directly as the byte size, with the same
	/// zero, small and large split as AllocateBytes.
	/// </summary>
	internal unsafe static sbyte* AllocateCharBuffer(std.CharAllocator* _Al, uint _Count)
	{
		void* result;
		if (_Count == 0U)
		{
			result = null;
		}
		else if (_Count >= 4096U)
		{
			result = Module1.AllocateWithHeader(_Count);
		}
		else
		{
			result = Module1.@new(_Count);
		}
		return (sbyte*)result;
	}

	internal unsafe static void AssignKey(std.Key2* _Obj, std.Key2* _Source)
	{
		Module1.bak(_Obj, _Source);
	}

	/// <summary>
	/// Untyped entry point to bak; both arguments are reinterpreted as keys.
	/// </summary>
	internal unsafe static void CopyKeyPointer(void* _Target, void* _Source)
	{
		Module1.bak((std.Key2*)_Target, (std.Key2*)_Source);
	}

	/// <summary>
	/// Same shape as CopyKeyPointer, but calls cvk instead of bak.
	/// </summary>
	internal unsafe static void MoveKeyPointer(void* _Target, void* _Source)
	{
		Module1.cvk((std.Key2*)_Target, (std.Key2*)_Source);
	}

	internal unsafe static std.CharAllocator* PassThroughCharAllocator(std.CharAllocator* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std._Facet_base** PassThroughFacetRef(std._Facet_base** _Arg)
	{
		return _Arg;
	}

	internal unsafe static bool* PassThroughBoolPtr(bool* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Null-tolerant form of GetAnyBool: a null _Any returns null instead of reaching awz.
	/// Otherwise bje's pointer, which may be null, is returned for the caller to test.
	/// </summary>
	internal unsafe static bool* GetAnyBoolPtr(std.AnyValue* _Any)
	{
		if (_Any == null)
		{
			return null;
		}
		return Module1.bje(_Any);
	}

	internal unsafe static uint* PassThroughUIntPtr(uint* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Same null handling as GetAnyBoolPtr, using bjh for the uint case.
	/// </summary>
	internal unsafe static uint* GetAnyUIntPtr(std.AnyValue* _Any)
	{
		if (_Any == null)
		{
			return null;
		}
		return Module1.bjh(_Any);
	}

	internal unsafe static int* PassThroughIntPtr(int* _Arg)
	{
		return _Arg;
	}

	internal unsafe static int* GetAnyIntPtr(std.AnyValue* _Any)
	{
		if (_Any == null)
		{
			return null;
		}
		return Module1.bjf(_Any);
	}

	internal unsafe static float* PassThroughFloatPtr(float* _Arg)
	{
		return _Arg;
	}

	internal unsafe static float* GetAnyFloatPtr(std.AnyValue* _Any)
	{
		if (_Any == null)
		{
			return null;
		}
		return Module1.bjj(_Any);
	}

	/// <summary>
	/// Same single-word store as InitPairFirstFromKey; the tag parameter only selects the overload.
	/// </summary>
	internal unsafe static std.PairFirst* InitExactPairFirst(std.PairFirst* self, std._Exact_args_t _Unnamed_0, std.Key2* _This_arg)
	{
		*(int*)self = (int)_This_arg;
		return self;
	}

	internal unsafe static std.TreeNodePtr** PassThroughNodeSlot(std.TreeNodePtr** _Val)
	{
		return _Val;
	}

	internal unsafe static std.TreeNodePtr** PassThroughNodeHandle(std.TreeNodePtr** _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.NodePtrWrapper** PassThroughGdHandle(std.NodePtrWrapper** _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.Iterator* InitIteratorWithKey(std.Iterator* self, std.Key2* _This_arg)
	{
		*(int*)self = (int)_This_arg;
		return self;
	}

	internal unsafe static std.Iterator* PassThroughIterator(std.Iterator* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Frees every node under _Rootnode except the head sentinel. It recurses on the link at offset
	/// 8 and loops along the link at offset 0, so recursion depth grows only along offset-8 chains.
	/// </summary>
	internal unsafe static void DestroySubtree(std.TreeRoot* _Xoff, std.NodeAllocator* _Al, std.TreeNodePtr* _Rootnode)
	{
		// Byte 13 is nonzero on the head built by CreateHeadNode, so starting at the head frees
		// nothing.
		if (*(sbyte*)((IntPtr)_Rootnode + 13) == 0)
		{
			do
			{
				Module1.DestroySubtree(_Xoff, _Al, (std.TreeNodePtr*)(*(int*)((IntPtr)_Rootnode + 8)));
				std.TreeNodePtr* ptr = _Rootnode;
				// The offset-0 link is read before the current node is passed to bmm, so the walk
				// never reads a node after releasing it.
				_Rootnode = (std.TreeNodePtr*)(*(int*)_Rootnode);
				Module1.bmm(_Al, ptr);
			}
			while (*(sbyte*)((IntPtr)_Rootnode + 13) == 0);
		}
	}

	/// <summary>
	/// Releases the block using the 80-byte node size that AllocateNodes uses for a single node.
	/// </summary>
	internal unsafe static void FreeNode(std.NodeAllocator* _Al, std.TreeNodePtr* _Ptr)
	{
		Module1.delete((void*)_Ptr, 80U);
	}

	internal static uint PassThroughCount(uint _Count)
	{
		return _Count;
	}

	/// <summary>
	/// Three-way comparison of two byte ranges of equal length: returns -1, 0 or 1 at the first
	/// differing byte.
	/// </summary>
	internal unsafe static int CompareCharRanges(sbyte* _First1, sbyte* _First2, uint _Count)
	{
		byte b = 0;
		byte b2 = 0;
		uint num = _Count;
		sbyte* ptr = _First2;
		int result = 0;
		if (_Count != 0U)
		{
			b = *(byte*)_First1;
			b2 = *(byte*)_First2;
			// num2 is the distance from _First2 to _First1, so ptr walks _First2 while ptr + num2
			// reads the matching byte of _First1 with the same cursor.
			int num2 = (int)(_First1 - _First2);
			// Bytes compare as unsigned. For "abc" vs "abd" with count 3, a=a and b=b advance,
			// then c<d leaves the loop and -1 is returned. Equal ranges return 0 once num reaches
			// 1, and a count of 0 returns 0 without reading any byte.
			while ((uint)b >= (uint)b2)
			{
				if ((uint)b > (uint)b2)
				{
					result = 1;
					return result;
				}
				if (num == 1U)
				{
					return result;
				}
				num -= 1U;
				ptr += 1;
				b = *(byte*)(ptr + num2);
				b2 = *(byte*)ptr;
			}
			result = -1;
			return result;
		}
		return result;
	}

	/// <summary>
	/// Unchecked access: self goes straight to bje with no null test, unlike GetAnyBoolPtr.
	/// </summary>
	internal unsafe static bool* GetAnyBoolRef(std.AnyValue* self)
	{
		return Module1.bje(self);
	}

	internal unsafe static int* GetAnyIntRef(std.AnyValue* self)
	{
		return Module1.bjf(self);
	}

	internal unsafe static uint* GetAnyUIntRef(std.AnyValue* self)
	{
		return Module1.bjh(self);
	}

	internal unsafe static float* GetAnyFloatRef(std.AnyValue* self)
	{
		return Module1.bjj(self);
	}

	internal unsafe static void AssignKeyCopy(std.Key2* _Obj, std.Key2* _Right)
	{
		Module1.cvk(_Obj, _Right);
	}

	internal unsafe static std.Wrapper* PassThroughWrapperExact(std.Wrapper* self, std._Exact_args_t _Unnamed_0)
	{
		return self;
	}

	internal unsafe static std.PairBuilder* InitPairBuilderFromKey(std.PairBuilder* self, std.Key2* _Arg)
	{
		*(int*)self = (int)_Arg;
		return self;
	}

	/// <summary>
	/// Reads back the key address stored by InitPairFirstFromKey or InitExactPairFirst.
	/// </summary>
	internal unsafe static std.Key2* GetKeyFromPair(std.PairFirst* _Tuple)
	{
		return (std.Key2*)(*(int*)_Tuple);
	}

	internal unsafe static std.Iterator* InitExactIterator(std.Iterator* self, std._Exact_args_t _Unnamed_0, std.Key2* _This_arg)
	{
		*(int*)self = (int)_This_arg;
		return self;
	}

	internal unsafe static std.TreeNodePtr* ExchangeNodePointer(std.TreeNodePtr** _Val, std.TreeNodePtr** _New_val)
	{
		std.TreeNodePtr* result = (std.TreeNodePtr*)(*(int*)_Val);
		*(int*)_Val = *(int*)_New_val;
		return result;
	}

	/// <summary>
	/// Zeroes offsets 0 and 4; InitTreeHeadNode then replaces offset 0 with a new self-linked head,
	/// leaving an empty tree whose offset-4 word is still 0.
	/// </summary>
	internal unsafe static std.SetBase* InitEmptySetBase(std.SetBase* self)
	{
		*(int*)self = 0;
		*(int*)((IntPtr)self + 4) = 0;
		Module1.InitTreeHeadNode((std.TreeBase*)self);
		return self;
	}

	/// <summary>
	/// Same setup as InitEmptySetBase.
	/// </summary>
	internal unsafe static std.TreeBase* InitTreeFromComparer(std.TreeBase* self, std.KeyComparer* _Parg)
	{
		*(int*)self = 0;
		*(int*)((IntPtr)self + 4) = 0;
		Module1.InitTreeHeadNode(self);
		return self;
	}

	/// <summary>
	/// Uses the tree's own address as its node allocator, as DestroyTree does, and stores the new
	/// head at offset 0.
	/// </summary>
	internal unsafe static void InitTreeHeadNode(std.TreeBase* self)
	{
		*(int*)self = (int)Module1.CreateHeadNode((std.NodeAllocator*)self);
	}

	internal unsafe static void AssignBool(bool* _Obj, bool* _Source)
	{
		*_Obj = *_Source;
	}

	internal unsafe static void AssignUInt(uint* _Obj, uint* _Source)
	{
		*(int*)_Obj = *(int*)_Source;
	}

	internal unsafe static void AssignInt(int* _Obj, int* _Source)
	{
		*_Obj = *_Source;
	}

	internal unsafe static void AssignFloat(float* _Obj, float* _Source)
	{
		*_Obj = *_Source;
	}

	internal unsafe static std.PairFirst* PassThroughPairFirstRef(std.PairFirst* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.PairInit* InitPairInitFromKey(std.PairInit* self, std.Key2* _Arg)
	{
		*(int*)self = (int)_Arg;
		return self;
	}

	internal unsafe static std.Key2* GetKeyFromIterator(std.Iterator* _Tuple)
	{
		return (std.Key2*)(*(int*)_Tuple);
	}

	/// <summary>
	/// Sets both words of the iterator to zero.
	/// </summary>
	internal unsafe static std.ListIterator* InitListIterator(std.ListIterator* self, std._One_then_variadic_args_t _Unnamed_0, std.KeyComparer* _Val1, std._Zero_then_variadic_args_t* _Unnamed_3)
	{
		*(int*)self = 0;
		*(int*)((IntPtr)self + 4) = 0;
		return self;
	}

	/// <summary>
	/// Builds the sentinel for an empty tree: one 80-byte node whose link words at offsets 0, 4 and
	/// 8 all point back to itself, with bytes 12 and 13 set to 1. DestroySubtree stops at any node
	/// with byte 13 set.
	/// </summary>
	internal unsafe static std.TreeNodePtr* CreateHeadNode(std.NodeAllocator* _Al)
	{
		std.TreeNodePtr* ptr = (std.TreeNodePtr*)Module1.AllocateNodes(_Al, 1U);
		std.TreeNodePtr* ptr2 = ptr;
		*(int*)ptr = (int)ptr2;
		*(int*)((IntPtr)ptr + 4) = (int)ptr2;
		*(int*)((IntPtr)ptr + 8) = (int)ptr2;
		*(sbyte*)((IntPtr)ptr + 12) = 1;
		*(sbyte*)((IntPtr)ptr + 13) = 1;
		return ptr;
	}

	internal unsafe static std.EmptyPair* InitEmptyPair(std.EmptyPair* self, std._Zero_then_variadic_args_t _Unnamed_0)
	{
		*(int*)self = 0;
		*(int*)((IntPtr)self + 4) = 0;
		return self;
	}

	internal unsafe static bool* PassThroughBoolVal(bool* _Val)
	{
		return _Val;
	}

	internal unsafe static uint* PassThroughUIntVal(uint* _Val)
	{
		return _Val;
	}

	internal unsafe static int* PassThroughIntVal(int* _Val)
	{
		return _Val;
	}

	internal unsafe static float* PassThroughFloatVal(float* _Val)
	{
		return _Val;
	}

	internal unsafe static std.Iterator* PassThroughIteratorArg(std.Iterator* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void AssignNodeHandle(std.TreeNodePtr** _Obj, std.TreeNodePtr** _Right)
	{
		*(int*)_Obj = *(int*)_Right;
	}

	/// <summary>
	/// Clears both words of the root and returns it.
	/// </summary>
	internal unsafe static std.TreeRoot* ZeroInitTreeRoot(std.TreeRoot* self)
	{
		*(int*)self = 0;
		*(int*)((IntPtr)self + 4) = 0;
		return self;
	}

	internal unsafe static std.NodeAllocator* PassThroughNodeAllocator(std.NodeAllocator* self)
	{
		return self;
	}

	/// <summary>
	/// Trims trailing whitespace in place by writing terminators, and returns the original start
	/// pointer.
	/// </summary>
	internal unsafe static sbyte* TrimTrailingSpaces(sbyte* s)
	{
		sbyte* ptr = s;
		if (*s != 0)
		{
			// Finds the terminator by hand; for an empty string ptr stays at s.
			do
			{
				ptr += 1;
			}
			while (*ptr != 0);
		}
		sbyte* ptr2 = ptr;
		// Walks back from the terminator, writing 0 over each trailing whitespace byte and
		// stopping at the first other byte. For example, "ab \t" becomes "ab", and an all-space
		// string becomes empty.
		while (ptr2 > s)
		{
			ptr2 -= 1;
			// Each byte is cast to byte before isspace, so values above 127 reach it as
			// non-negative ints.
			if (Module1.isspace((int)(byte)(*ptr2)) == 0)
			{
				break;
			}
			*ptr2 = 0;
		}
		return s;
	}

	/// <summary>
	/// Returns a pointer to the first non-space character, or to the terminator if there is none,
	/// without changing the string. Calling this after TrimTrailingSpaces trims both ends.
	/// </summary>
	internal unsafe static sbyte* SkipLeadingSpaces(sbyte* s)
	{
		sbyte b = *s;
		if (b != 0)
		{
			while (Module1.isspace((int)(byte)b) != 0)
			{
				s += 1;
				b = *s;
				if (b == 0)
				{
					break;
				}
			}
		}
		return s;
	}

	/// <summary>
	/// strncpy leaves dest unterminated when src has size or more characters, so the last byte is
	/// set to 0. With size 4 and src "hello", dest becomes "hel". size must be at least 1, because
	/// dest[size - 1] is written.
	/// </summary>
	internal unsafe static sbyte* CopyStringBounded(sbyte* dest, sbyte* src, uint size)
	{
		Module1.strncpy(dest, src, size);
		*(dest + size - 1) = 0;
		return dest;
	}

	/// <summary>
	/// Returns _Where unchanged; nothing is allocated or constructed here.
	/// </summary>
	internal unsafe static void* PlacementNew(uint __unnamed000, void* _Where, g.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	/// <summary>
	/// Passes self on to DestroyMapTree, viewed as a map tree.
	/// </summary>
	internal unsafe static void DestroyMapEntry(std.em* self)
	{
		Module1.DestroyMapTree((std.MapTree*)self);
	}

	/// <summary>
	/// Returns the reader's first 32-bit word.
	/// </summary>
	internal unsafe static int GetIniReaderHandle(INIReader* self)
	{
		return *(int*)self;
	}

	/// <summary>
	/// Looks the value up through bny using section, name and default_value.
	/// </summary>
	internal unsafe static int GetIniInt(INIReader* self, std.Key2* section, std.Key2* name, int default_value)
	{
		int num2 = Module1.bny(self, section, name, default_value);
		int result;
		if ((uint)(num2 - int.MinValue) > uint.MaxValue)
		{
			result = -1;
		}
		else
		{
			result = num2;
		}
		return result;
	}

	/// <summary>
	/// Looks the value up through bnx with the same arguments as GetIniInt.
	/// </summary>
	internal unsafe static uint GetIniUInt(INIReader* self, std.Key2* section, std.Key2* name, int default_value)
	{
		uint num2 = Module1.bnx(self, section, name, default_value);
		int result;
		if (num2 > uint.MaxValue)
		{
			result = 0;
		}
		else
		{
			result = (int)num2;
		}
		return (uint)result;
	}

	/// <summary>
	/// Returns the address 4 bytes into the reader, without reading anything there.
	/// </summary>
	internal unsafe static std.em* GetIniSectionsField(INIReader* self)
	{
		return (std.em*)((IntPtr)self + 4);
	}

	/// <summary>
	/// self holds a node address, and the value begins 16 bytes into that node. IsNodeBelowKey
	/// reads the key from that same offset, and ViewPairValueAsKey treats the start of the value as
	/// the key.
	/// </summary>
	internal unsafe static std.PairValue* GetPairValuePointer(std.PairNode* self)
	{
		return (std.PairValue*)(*(int*)self + 16);
	}

	/// <summary>
	/// Map version of InitEmptySetBase: clears offsets 0 and 4, then InitMapHead installs a 64-byte
	/// self-linked head at offset 0.
	/// </summary>
	internal unsafe static std.em* InitEmptyMap(std.em* self)
	{
		*(int*)self = 0;
		*(int*)((IntPtr)self + 4) = 0;
		Module1.InitMapHead((std.MapTree*)self);
		return self;
	}

	/// <summary>
	/// Stores the node pointer returned by bpm in found and returns found.
	/// </summary>
	internal unsafe static std.PairNode* FindEntryByKey(std.MapTree* self, std.PairNode* found, std.Key2* _Keyval)
	{
		*(int*)found = (int)Module1.bpm(self, _Keyval);
		return found;
	}

	internal unsafe static void DestroyMapTree(std.MapTree* self)
	{
		// bpn receives self both as node base and as allocator, mirroring DestroyTree.
		Module1.bpn((std.NodeBase*)self, (std.MapAllocator*)self);
	}

	/// <summary>
	/// A key counts as empty when its length word at offset 16 is 0.
	/// </summary>
	internal unsafe static bool IsKeyEmpty(std.Key2* self)
	{
		return *(int*)((IntPtr)self + 16) == 0;
	}

	/// <summary>
	/// The end is the buffer start from cvq plus the length at offset 16; a 5-character key
	/// starting at p ends at p + 5.
	/// </summary>
	internal unsafe static std.IteratorS* GetKeyEndIterator(std.Key2* self, std.IteratorS* iterator)
	{
		sbyte* ptr = Module1.cvq((std.StringBufferBase*)self);
		*(int*)iterator = (int)(*(int*)((IntPtr)self + 16) + ptr);
		return iterator;
	}

	internal unsafe static std.IteratorS* GetKeyStartIterator(std.Key2* self, std.IteratorS* iterator)
	{
		*(int*)iterator = (int)Module1.cvq((std.StringBufferBase*)self);
		return iterator;
	}

	/// <summary>
	/// Measures _Ptr up to its terminator and assigns that many characters through boz; "abc" gives
	/// 3 and an empty string gives 0.
	/// </summary>
	internal unsafe static std.Key2* AssignKeyFromString(std.Key2* self, sbyte* _Ptr)
	{
		sbyte* ptr = _Ptr;
		if (*_Ptr != 0)
		{
			do
			{
				ptr += 1;
			}
			while (*ptr != 0);
		}
		int num = (int)(ptr - _Ptr);
		return Module1.boz(self, _Ptr, (uint)num);
	}

	/// <summary>
	/// Assigning a key to itself returns early, so box is never asked to copy a buffer onto itself.
	/// Otherwise the source buffer and its length at offset 16 go to box.
	/// </summary>
	internal unsafe static std.Key2* AssignKeyFrom(std.Key2* self, std.Key2* _Right)
	{
		if (self == _Right)
		{
			return self;
		}
		uint num = (uint)(*(int*)((IntPtr)_Right + 16));
		sbyte* ptr = Module1.bbv((std.StringBufferBase*)_Right);
		Module1.box(self, ptr, num);
		return self;
	}

	internal unsafe static std.PairNode* InitPairFromNode(std.PairNode* self, std.MapNode* _Off, std.NodeBase* _Pvec)
	{
		*(int*)self = (int)_Off;
		return self;
	}

	internal unsafe static std.IteratorS* InitIteratorFromPointer(std.IteratorS* self, sbyte* _Ptr, std._Container_base0* _Pvector)
	{
		*(int*)self = (int)_Ptr;
		return self;
	}

	internal unsafe static std.PairValue* PassThroughPairValue(std.PairValue* _Val)
	{
		return _Val;
	}

	internal unsafe static std.PairValue* GetPairValueRef(std.PairNode* self)
	{
		return (std.PairValue*)(*(int*)self + 16);
	}

	internal unsafe static std.IteratorX* InitStringView(std.IteratorX* self, sbyte* _Parg, std._Container_base0* _Pvector)
	{
		*(int*)self = (int)_Parg;
		return self;
	}

	internal unsafe static std.NodeBase* ViewAsNodeBase(std.MapTree* self)
	{
		return (std.NodeBase*)self;
	}

	internal unsafe static std.MapAllocator* ViewAsAllocatorBase(std.MapTree* self)
	{
		return (std.MapAllocator*)self;
	}

	/// <summary>
	/// Same setup as InitEmptyMap.
	/// </summary>
	internal unsafe static std.MapTree* InitMapFromComparer(std.MapTree* self, std.KeyComparer* _Parg)
	{
		*(int*)self = 0;
		*(int*)((IntPtr)self + 4) = 0;
		Module1.InitMapHead(self);
		return self;
	}

	/// <summary>
	/// Same length measurement and boz call as AssignKeyFromString.
	/// </summary>
	internal unsafe static std.Key2* AssignKeyFromCString(std.Key2* self, sbyte* _Ptr)
	{
		sbyte* ptr = _Ptr;
		if (*_Ptr != 0)
		{
			do
			{
				ptr += 1;
			}
			while (*ptr != 0);
		}
		int num = (int)(ptr - _Ptr);
		return Module1.boz(self, _Ptr, (uint)num);
	}

	internal unsafe static std.MapAllocator* ViewAsMapAllocator(std.MapAllocatorBase* self)
	{
		return (std.MapAllocator*)self;
	}

	/// <summary>
	/// Creates the map's self-linked head, using the map's own address as the allocator, and stores
	/// it at offset 0.
	/// </summary>
	internal unsafe static void InitMapHead(std.MapTree* self)
	{
		*(int*)self = (int)Module1.CreateMapHeadNode((std.MapAllocator*)self);
	}

	internal unsafe static sbyte* GetIteratorPointer(std.IteratorS* _It)
	{
		return (sbyte*)(*(int*)_It);
	}

	/// <summary>
	/// Difference between the two stored addresses, in characters; negative if _Last comes before
	/// _First.
	/// </summary>
	internal unsafe static int GetPointerDistance(sbyte** _First, sbyte** _Last)
	{
		return (int)(*(int*)_Last - *(int*)_First);
	}

	internal unsafe static sbyte* GetIteratorPointerAt(std.IteratorS* _It, int _Off)
	{
		return (sbyte*)(*(int*)_It);
	}

	internal unsafe static bool IsKeyEqualToString(std.Key2* _Left, sbyte* _Right)
	{
		return Module1.IsKeyEqualToCString(_Left, _Right);
	}

	/// <summary>
	/// True when _Bound is a real node (byte 13 clear) and _Keyval does not compare below the key
	/// stored 16 bytes into it. The head sentinel always gives false.
	/// </summary>
	internal unsafe static bool IsNodeBelowKey(std.MapTree* self, std.MapNode* _Bound, std.Key2* _Keyval)
	{
		int result;
		if (*(sbyte*)((IntPtr)_Bound + 13) == 0 && Module1.CompareKeys(_Keyval, (std.Key2*)((IntPtr)_Bound + 16)) >= 0)
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return result != 0;
	}

	internal unsafe static sbyte* PassThroughCharPtr(sbyte* _Ptr)
	{
		return _Ptr;
	}

	internal unsafe static std.Key2* PassThroughKeyRef(std.Key2* _Val)
	{
		return _Val;
	}

	internal unsafe static void NoOpAllocatorMove(std.CharAllocator* _Left, std.CharAllocator* _Right)
	{
	}

	internal unsafe static std.PairValue* PassThroughPairRef(std.PairValue* _Val)
	{
		return _Val;
	}

	internal unsafe static std.NodeBase* PassThroughNodeBase(std.NodeBase* _Val)
	{
		return _Val;
	}

	internal unsafe static std.MapInit* InitMapInit(std.MapInit* self, std._One_then_variadic_args_t _Unnamed_0, std.KeyComparer* _Val1, std._Zero_then_variadic_args_t* _Unnamed_3)
	{
		*(int*)self = 0;
		*(int*)((IntPtr)self + 4) = 0;
		return self;
	}

	/// <summary>
	/// Same sentinel layout as CreateHeadNode, but on a 64-byte node from AllocateMapNodes.
	/// DestroyMapSubtree and IsNodeBelowKey recognise it by byte 13.
	/// </summary>
	internal unsafe static std.MapNode* CreateMapHeadNode(std.MapAllocator* _Al)
	{
		std.MapNode* ptr = Module1.AllocateMapNodes(_Al, 1U);
		std.MapNode* ptr2 = ptr;
		*(int*)ptr = (int)ptr2;
		*(int*)((IntPtr)ptr + 4) = (int)ptr2;
		*(int*)((IntPtr)ptr + 8) = (int)ptr2;
		*(sbyte*)((IntPtr)ptr + 12) = 1;
		*(sbyte*)((IntPtr)ptr + 13) = 1;
		return ptr;
	}

	/// <summary>
	/// Takes the node at offset 4 out of the root and clears the slot, so a later FreeMapRoot finds
	/// 0 and frees nothing.
	/// </summary>
	internal unsafe static std.MapNode* ReleaseMapRoot(std.MapRoot* self)
	{
		int result = *(int*)((IntPtr)self + 4);
		*(int*)((IntPtr)self + 4) = 0;
		return (std.MapNode*)result;
	}

	internal unsafe static sbyte* GetIteratorValue(std.IteratorS* self)
	{
		return (sbyte*)(*(int*)self);
	}

	internal unsafe static void NoOpStringView(std.IteratorX* self, int _Off)
	{
	}

	internal unsafe static std.KeyComparer* ViewMapAsGroup(std.MapTree* self)
	{
		return (std.KeyComparer*)self;
	}

	/// <summary>
	/// When the word at offset 4 already equals GetMaxMapSize (67108863), axl is called; below that
	/// limit the method does nothing.
	/// </summary>
	internal unsafe static void CheckMapEnd(std.MapTree* self)
	{
		if ((int)Module1.GetMaxMapSize(self) == *(int*)((IntPtr)self + 4))
		{
			Module1.axl();
		}
	}

	internal unsafe static std.MapNode* AllocateMapNodes(std.MapAllocator* self, uint _Count)
	{
		if (_Count > 67108863U)
		{
			Module1.awe();
		}
		uint num = _Count * 64U;
		void* p;
		if (num == 0U)
		{
			p = null;
		}
		else if (num >= 4096U)
		{
			p = Module1.AllocateWithHeader(num);
		}
		else
		{
			p = Module1.@new(num);
		}
		return (std.MapNode*)p;
	}

	/// <summary>
	/// Measures _Right up to its terminator, then compares it with the key's buffer and length
	/// through AreCharRangesEqual; different lengths make the result false at once.
	/// </summary>
	internal unsafe static bool IsKeyEqualToCString(std.Key2* self, sbyte* _Right)
	{
		sbyte* ptr = _Right;
		if (*_Right != 0)
		{
			do
			{
				ptr += 1;
			}
			while (*ptr != 0);
		}
		int num = (int)(ptr - _Right);
		uint num2 = (uint)(*(int*)((IntPtr)self + 16));
		return Module1.AreCharRangesEqual(Module1.bbv((std.StringBufferBase*)self), num2, _Right, (uint)num);
	}

	/// <summary>
	/// Copies _Right's buffer and its length at offset 16 into self through boz.
	/// </summary>
	internal unsafe static std.Key2* AssignKeyFromKey(std.Key2* self, std.Key2* _Right)
	{
		uint num = (uint)(*(int*)((IntPtr)_Right + 16));
		sbyte* ptr = Module1.bbv((std.StringBufferBase*)_Right);
		return Module1.boz(self, ptr, num);
	}

	internal unsafe static void DestroyMapStorage(std.MapStorage* self)
	{
		Module1.FreeMapRoot((std.MapRoot*)self);
	}

	/// <summary>
	/// Deletes the node at offset 4 using the 64-byte map node size; a zero slot, as left by
	/// InitMapRootWithAllocator or ReleaseMapRoot, is skipped.
	/// </summary>
	internal unsafe static void FreeMapRoot(std.MapRoot* self)
	{
		uint num = (uint)(*(int*)((IntPtr)self + 4));
		if (num != 0U)
		{
			Module1.delete((void*)num, 64U);
		}
	}

	internal unsafe static std.KeyComparer* ViewMapInitAsGroup(std.MapInit* self)
	{
		return (std.KeyComparer*)self;
	}

	/// <summary>
	/// Returns the same count limit that AllocateMapNodes enforces, whatever self is.
	/// </summary>
	internal unsafe static uint GetMaxMapSize(std.MapTree* self)
	{
		return 67108863U;
	}

	internal unsafe static std.MapAllocator* ViewMapAsAllocator(std.MapTree* self)
	{
		return (std.MapAllocator*)self;
	}

	internal unsafe static uint GetMaxAllocatorSize(std.MapAllocator* _Unnamed_0)
	{
		return 67108863U;
	}

	internal unsafe static std.MapAllocator* ViewMapAllocatorBase(std.MapAllocatorBase* self)
	{
		return (std.MapAllocator*)self;
	}

	internal unsafe static std.MapAllocatorBase* InitEmptyMapAllocatorBase(std.MapAllocatorBase* self, std._Zero_then_variadic_args_t _Unnamed_0)
	{
		*(int*)self = 0;
		*(int*)((IntPtr)self + 4) = 0;
		return self;
	}

	internal unsafe static void NoOpIteratorRange(std.IteratorS* _First, std.IteratorS* _Last)
	{
	}

	internal unsafe static void AssignIteratorFrom(std.IteratorS* _It, sbyte** _UIt)
	{
		*(int*)_It = *(int*)_UIt;
	}

	/// <summary>
	/// Packs a node pointer into offset 0 and a bool byte into offset 4.
	/// </summary>
	internal unsafe static std.NodeFlagPair* InitNodeFlagPair(std.NodeFlagPair* self, std.MapNode** _Val1, bool* _Val2)
	{
		*(int*)self = *(int*)_Val1;
		*(sbyte*)((IntPtr)self + 4) = *(sbyte*)_Val2;
		return self;
	}

	internal unsafe static std.NodeFlagPair* InitNodeFlagPairAlt(std.NodeFlagPair* self, std.MapNode** _Val1, bool* _Val2)
	{
		*(int*)self = *(int*)_Val1;
		*(sbyte*)((IntPtr)self + 4) = *(sbyte*)_Val2;
		return self;
	}

	internal unsafe static std.Key2* ViewPairValueAsKey(std.PairValue* _Val)
	{
		return (std.Key2*)_Val;
	}

	/// <summary>
	/// Map version of DestroySubtree: recurses on the offset-8 link, advances along offset 0,
	/// passes each node to brt, and stops at the head's byte 13.
	/// </summary>
	internal unsafe static void DestroyMapSubtree(std.NodeBase* _Xoff, std.MapAllocator* _Al, std.MapNode* _Rootnode)
	{
		if (*(sbyte*)((IntPtr)_Rootnode + 13) == 0)
		{
			do
			{
				Module1.DestroyMapSubtree(_Xoff, _Al, (std.MapNode*)(*(int*)((IntPtr)_Rootnode + 8)));
				std.MapNode* ptr = _Rootnode;
				_Rootnode = (std.MapNode*)(*(int*)_Rootnode);
				Module1.brt(_Al, ptr);
			}
			while (*(sbyte*)((IntPtr)_Rootnode + 13) == 0);
		}
	}

	/// <summary>
	/// Releases the block using the 64-byte map node size.
	/// </summary>
	internal unsafe static void FreeMapNode(std.MapAllocator* _Al, std.MapNode* _Ptr)
	{
		Module1.delete((void*)_Ptr, 64U);
	}

	internal unsafe static void AssignNodeRefPointer(std.MapNode** _Obj, std.MapNode** _Right)
	{
		*(int*)_Obj = *(int*)_Right;
	}

	internal unsafe static void NoOpNodeRef(std.MapNode** _Obj)
	{
	}

	internal unsafe static std.PairValue* PassThroughPairPtr(std.PairValue* _Val)
	{
		return _Val;
	}

	internal unsafe static std.MapNode* ExchangeNodeRefPointer(std.MapNode** _Val, void** _New_val)
	{
		std.MapNode* result = (std.MapNode*)(*(int*)_Val);
		*(int*)_Val = *(int*)_New_val;
		return result;
	}

	internal unsafe static sbyte* PassThroughCharCursor(sbyte* _Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// Byte-count helper that uses the same 64-byte size and 67108863 limit as AllocateMapNodes.
	/// </summary>
	internal static uint ScaleCountBy64(uint _Count)
	{
		if (_Count > 67108863U)
		{
			Module1.awe();
		}
		return _Count * 64U;
	}

	internal unsafe static bool AreCharRangesEqual(sbyte* _Left, uint _Left_size, sbyte* _Right, uint _Right_size)
	{
		// Ranges of different lengths are unequal without reading any byte, and two empty ranges
		// are equal.
		if (_Left_size != _Right_size)
		{
			return false;
		}
		if (_Left_size == 0U)
		{
			return true;
		}
		uint num = _Left_size;
		byte b = *(byte*)_Left;
		byte b2 = *(byte*)_Right;
		sbyte* ptr = _Right;
		int num2 = (int)(_Left - _Right);
		// Any byte mismatch, in either direction, returns false; matching every byte down to num
		// == 1 returns true. For example, "abc" vs "abc" matches three times and returns true at
		// the third byte.
		while ((uint)b >= (uint)b2)
		{
			if ((uint)b > (uint)b2)
			{
				return false;
			}
			if (num == 1U)
			{
				return true;
			}
			num -= 1U;
			ptr += 1;
			b = *(byte*)(ptr + num2);
			b2 = *(byte*)ptr;
		}
		return false;
	}

	internal unsafe static void InitStringViewFromPointer(std.IteratorX* self, sbyte* _It)
	{
		*(int*)self = (int)_It;
	}

	internal unsafe static std.NodeBase* ZeroInitNodeBase(std.NodeBase* self)
	{
		*(int*)self = 0;
		*(int*)((IntPtr)self + 4) = 0;
		return self;
	}

	internal unsafe static std.MapAllocator* PassThroughMapAllocator(std.MapAllocator* self)
	{
		return self;
	}

	/// <summary>
	/// Clears offset 4, then fills it with one new 64-byte map node, using the allocator stored at
	/// offset 0 by InitMapRootWithAllocator. FreeMapRoot later deletes it with the same size.
	/// </summary>
	internal unsafe static void InitMapRoot(std.MapRoot* self)
	{
		*(int*)((IntPtr)self + 4) = 0;
		int num = *(int*)self;
		*(int*)((IntPtr)self + 4) = (int)Module1.AllocateMapNodes((std.MapAllocator*)num, 1U);
	}

	/// <summary>
	/// Stores the allocator at offset 0 and leaves offset 4 empty until InitMapRoot fills it.
	/// </summary>
	internal unsafe static std.MapRoot* InitMapRootWithAllocator(std.MapRoot* self, std.MapAllocator* _Al_)
	{
		*(int*)self = (int)_Al_;
		*(int*)((IntPtr)self + 4) = 0;
		return self;
	}

	internal unsafe static std.MapNode** PassThroughNodeRefSlot(std.MapNode** _Arg)
	{
		return _Arg;
	}

	internal unsafe static void AssignNodeRefFrom(std.MapNode** _Obj, std.MapNode** _Right)
	{
		*(int*)_Obj = *(int*)_Right;
	}

	internal unsafe static std.MapNode** PassThroughNodeRefHandle(std.MapNode** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Returns the previous node pointer at _Val and installs the one held at _New_val.
	/// </summary>
	internal unsafe static std.MapNode* ExchangeNodeRefs(std.MapNode** _Val, std.MapNode** _New_val)
	{
		std.MapNode* result = (std.MapNode*)(*(int*)_Val);
		*(int*)_Val = *(int*)_New_val;
		return result;
	}

	internal unsafe static std.MapNode** PassThroughNodeRefValue(std.MapNode** _Val)
	{
		return _Val;
	}

	internal unsafe static sbyte* PassThroughCharPtrValue(sbyte* _Ptr)
	{
		return _Ptr;
	}

	internal unsafe static std.MapNode** PassThroughNodeRefAlt(std.MapNode** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Same as the other PlacementNew overload; only the tag parameter's type differs.
	/// </summary>
	internal unsafe static void* PlacementNew(uint __unnamed000, void* _Where, w.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}
}
