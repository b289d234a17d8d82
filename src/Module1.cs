/*
 * Static helpers that read and write native objects by fixed byte offsets and assume 32-bit
 * pointers. Many of them build, copy, compare and release std::string values. Field setters on
 * Status, XmppUserSettings and RosterItem copy into embedded strings, and the actual copying,
 * appending, searching and comparing is left to the AssignString, AppendString, FindString and
 * CompareString overloads. Tree helpers return the addresses of a node's links and flags, and
 * EraseSubtree frees a whole subtree. Jid values point at shared data with a reference count at
 * +84: AssignJid, AssignRosterItem and DestroyJid adjust it and free the data when it reaches
 * zero. Several task methods fetch an element with hks and return -1 when it yields null.
 */
using System.Runtime.InteropServices;

internal partial class Module1
{
	internal static unsafe void epu(std._Bool_struct* self)
	{
	}

	/// <summary>
	/// Bytes are compared as unsigned, so 0x80 ranks above 0x7F even though the parameters are
	/// sbyte*. The result is -1 or 1 at the first differing byte, and 0 when _Count is 0 or every
	/// byte matches. Example: "ab" against "ac" with count 2 matches at i=0, then 98 &lt; 99 at i=1
	/// gives -1.
	/// </summary>
	internal static unsafe int CompareChars(sbyte* _First1, sbyte* _First2, uint _Count)
	{
		for (uint i = 0u; i < _Count; i++)
		{
			byte left = ((byte*)_First1)[i];
			byte right = ((byte*)_First2)[i];
			if (left < right)
			{
				return -1;
			}
			if (left > right)
			{
				return 1;
			}
		}
		return 0;
	}

	/// <summary>
	/// memmove is used, so the source and destination ranges may overlap. The return value is the
	/// destination pointer that memmove hands back.
	/// </summary>
	internal static unsafe sbyte* MoveChars(sbyte* _First1, sbyte* _First2, uint _Count)
	{
		return (sbyte*)memmove(_First1, _First2, _Count);
	}

	/// <summary>
	/// This and the next two destructors cast the object to std.exception and call
	/// DestroyException, so each relies on the exception base sitting at offset 0.
	/// </summary>
	internal static unsafe void DestroyRuntimeError(std.runtime_error* self)
	{
		DestroyException((std.exception*)self);
	}

	internal static unsafe void DestroySystemError(std.system_error* self)
	{
		DestroyException((std.exception*)self);
	}

	internal static unsafe void DestroyIosFailure(std.ios_base.failure* self)
	{
		DestroyException((std.exception*)self);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsLoggable(talk_base.LoggingSeverity sev)
	{
		// True when sev is at least the threshold minLogSeverity.
		return (int)sev >= minLogSeverity;
	}

	/// <summary>
	/// Returns the LogMessage address unchanged, as a stream pointer, so the stream must begin at
	/// offset 0.
	/// </summary>
	internal static unsafe std.bd* GetLogStream(talk_base.LogMessage* self)
	{
		return (std.bd*)self;
	}

	/// <summary>
	/// Returns its argument unchanged.
	/// </summary>
	internal static unsafe talk_base.LogMessageVoidify* eqh(talk_base.LogMessageVoidify* self)
	{
		return self;
	}

	internal static unsafe void eqi(talk_base.LogMessageVoidify* self, std.bd* stream)
	{
	}

	/// <summary>
	/// The std::string layout used throughout: the size is at +16 and the capacity at +20. With capacity
	/// below 16 the characters sit inline at offset 0. Otherwise offset 0 holds a 4-byte heap
	/// pointer, so the layout holds only for 32-bit pointers. The empty inline state (capacity 15,
	/// size 0, first byte 0) is written before AssignString so that AssignString never frees an uninitialised
	/// pointer.
	/// </summary>
	internal static unsafe std.@string* ConstructString(std.@string* self, sbyte* _Ptr, uint _Count)
	{
		*(int*)((ulong)self + 20uL) = 15;
		*(int*)((ulong)self + 16uL) = 0;
		*(sbyte*)self = 0;
		AssignString(self, _Ptr, _Count);
		return self;
	}

	/// <summary>
	/// The heap buffer is freed only when capacity is 16 or more, for example 31, and not at the
	/// inline 15. The string is then reset to the empty inline state, so a second call or a later
	/// assignment does not free the buffer again.
	/// </summary>
	internal static unsafe void DestroyString(std.@string* self)
	{
		if (16u <= (uint)(*(int*)((ulong)self + 20uL)))
		{
			delete((void*)(*(int*)self));
		}
		*(int*)((ulong)self + 20uL) = 15;
		*(int*)((ulong)self + 16uL) = 0;
		*(sbyte*)self = 0;
	}

	/// <summary>
	/// Measures _Ptr up to its terminator and then passes that length on. Example: "abc" stops at
	/// index 3, so num is 3. An empty string skips the loop and gives 0.
	/// </summary>
	internal static unsafe uint FindString(std.@string* self, sbyte* _Ptr, uint _Off)
	{
		sbyte* ptr = _Ptr;
		if (0 != *_Ptr)
		{
			do
			{
				ptr += 1;
			}
			while (0 != *ptr);
		}
		// The pointer difference is taken through int casts, which matches the 32-bit layout.
		int num = (int)ptr - (int)_Ptr;
		return FindString(self, _Ptr, _Off, (uint)num);
	}

	/// <summary>
	/// Wide-character version of DestroyString. The same 16 inline bytes hold 8 two-byte
	/// characters, so the heap limit is 8 and the reset capacity is 7. The terminator written is a
	/// 2-byte zero.
	/// </summary>
	internal static unsafe void DestroyWideString(std.wstring* self)
	{
		if (8u <= (uint)(*(int*)((ulong)self + 20uL)))
		{
			delete((void*)(*(int*)self));
		}
		*(int*)((ulong)self + 20uL) = 7;
		*(int*)((ulong)self + 16uL) = 0;
		*(short*)self = 0;
	}

	/// <summary>
	/// Copy constructor. Offset 0 and count uint.MaxValue ask for all of _Right, matching
	/// std::string's npos.
	/// </summary>
	internal static unsafe std.@string* ConstructString(std.@string* self, std.@string* _Right)
	{
		*(int*)((ulong)self + 20uL) = 15;
		*(int*)((ulong)self + 16uL) = 0;
		*(sbyte*)self = 0;
		AssignString(self, _Right, 0u, uint.MaxValue);
		return self;
	}

	/// <summary>
	/// True only when _Ptr lies in the half-open range from the data start to start plus size. A
	/// null pointer or one at the terminator gives false. Example: size 5 with data at 1000 accepts
	/// 1004 and rejects 1005. The data start is the heap pointer when capacity is 16 or more, and
	/// the object itself otherwise.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsInsideString(std.@string* self, sbyte* _Ptr)
	{
		if (_Ptr != null)
		{
			int num = *(int*)((ulong)self + 20uL);
			int num2 = (16u <= (uint)num) ? (*(int*)self) : ((int)self);
			if ((byte*)_Ptr >= (byte*)num2)
			{
				int num3 = (16u <= (uint)num) ? (*(int*)self) : ((int)self);
				if (*(int*)((ulong)self + 16uL) + (byte*)num3 > (byte*)_Ptr)
				{
					return true;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Frees the node whose address is stored at +4. RootNode reads the same head pointer.
	/// </summary>
	internal static unsafe void DeleteHead(std.bp* self)
	{
		delete((void*)(*(int*)((ulong)self + 4uL)));
	}

	/// <summary>
	/// Only _Ptr is used; self and the count are ignored.
	/// </summary>
	internal static unsafe void Deallocate(std.bu* self, std.bt._Node* _Ptr, uint __unnamed001)
	{
		delete(_Ptr);
	}

	/// <summary>
	/// Frees every node below _Rootnode and stops at a node whose nil byte at +17 is nonzero, so
	/// the nil sentinel is never freed. Each right subtree is handled by recursion and the left
	/// chain by the loop. Example: for a root with children L and R, the call recurses into R and
	/// frees it, frees the root, then moves to L and frees it.
	/// </summary>
	internal static unsafe void EraseSubtree(std.bn* self, std.bt._Node* _Rootnode)
	{
		std.bt._Node* ptr = _Rootnode;
		if (0 == *(sbyte*)((ulong)_Rootnode + 17uL))
		{
			do
			{
				EraseSubtree(self, (std.bt._Node*)(*(int*)((ulong)ptr + 8uL)));
				// The left link is read before the delete, so it never comes from freed memory.
				ptr = (std.bt._Node*)(*(int*)ptr);
				delete(_Rootnode);
				_Rootnode = ptr;
			}
			while (0 == *(sbyte*)((ulong)ptr + 17uL));
		}
	}

	/// <summary>
	/// The container keeps its head node pointer at +4. The head's parent link, at +4 inside the
	/// node, holds the root, so the result is the address of that link.
	/// </summary>
	internal static unsafe std.bt._Node** RootNode(std.bn* self)
	{
		return (std.bt._Node**)(*(int*)((ulong)self + 4uL) + 4);
	}

	/// <summary>
	/// Node layout for this tree: left link at +0, parent at +4, right at +8, color byte at +16 and
	/// nil byte at +17.
	/// </summary>
	internal static unsafe sbyte* NodeColor(std.bt._Node* _Pnode)
	{
		return (sbyte*)_Pnode + 16;
	}

	internal static unsafe sbyte* NodeIsNil(std.bt._Node* _Pnode)
	{
		return (sbyte*)_Pnode + 17;
	}

	internal static unsafe std.bt._Node** NodeLeft(std.bt._Node* _Pnode)
	{
		return (std.bt._Node**)_Pnode;
	}

	internal static unsafe std.bt._Node** NodeParent(std.bt._Node* _Pnode)
	{
		return (std.bt._Node**)((ulong)_Pnode + 4uL);
	}

	internal static unsafe std.bt._Node** NodeRight(std.bt._Node* _Pnode)
	{
		return (std.bt._Node**)((ulong)_Pnode + 8uL);
	}

	internal static unsafe void SwapChars(sbyte* _Left, sbyte* _Right)
	{
		sbyte b = *_Left;
		*_Left = *_Right;
		*_Right = b;
	}

	/// <summary>
	/// Same as the counted overload, after finding the length by scanning for the terminator. An
	/// empty source gives length 0.
	/// </summary>
	internal static unsafe std.@string* ConstructString(std.@string* self, sbyte* _Ptr)
	{
		*(int*)((ulong)self + 20uL) = 15;
		*(int*)((ulong)self + 16uL) = 0;
		*(sbyte*)self = 0;
		sbyte* end = _Ptr;
		if (0 != *_Ptr)
		{
			do
			{
				end += 1;
			}
			while (0 != *end);
		}
		int length = (int)end - (int)_Ptr;
		AssignString(self, _Ptr, (uint)length);
		return self;
	}

	/// <summary>
	/// Has an empty body. AllocatorConstruct calls it only when construction throws.
	/// </summary>
	internal static unsafe void delete(void* ptr, void* place)
	{
	}

	/// <summary>
	/// The SocketAddress begins with a std::string and is released by the same rule as DestroyString.
	/// </summary>
	internal static unsafe void DestroySocketAddress(talk_base.SocketAddress* self)
	{
		int* capacity = (int*)((ulong)self + 20uL);
		if (16u <= (uint)(*capacity))
		{
			delete((void*)(*(int*)self));
		}
		*capacity = 15;
		*(int*)((ulong)self + 16uL) = 0;
		*(sbyte*)self = 0;
	}

	/// <summary>
	/// The Jid holds a data pointer at offset 0. A null pointer means there is nothing to release.
	/// Otherwise the count at +84 is decremented, and at zero the data goes through esw and then
	/// delete. The Jid's own pointer is left as it is.
	/// </summary>
	internal static unsafe void DestroyJid(buzz.Jid* self)
	{
		buzz.Jid.Data* data = (buzz.Jid.Data*)(*(int*)self);
		if (data != null)
		{
			int refCount = *(int*)((ulong)data + 84uL) - 1;
			*(int*)((ulong)data + 84uL) = refCount;
			if (refCount == 0)
			{
				esw(data);
				delete(data);
			}
		}
	}

	internal static unsafe buzz.XmlElement* esx(buzz.XmlElement* self, buzz.QName* name)
	{
		return hto(self, name);
	}

	/// <summary>
	/// Leaves the string empty inline: capacity 15, size 0 and a zero first byte.
	/// </summary>
	internal static unsafe std.@string* ConstructString(std.@string* self)
	{
		*(int*)((ulong)self + 20uL) = 15;
		*(int*)((ulong)self + 16uL) = 0;
		*(sbyte*)self = 0;
		return self;
	}

	/// <summary>
	/// Starts from the empty inline state and then takes _Right's contents through the two-argument
	/// AssignString.
	/// </summary>
	internal static unsafe std.@string* MoveConstructString(std.@string* self, std.@string* _Right)
	{
		*(int*)((ulong)self + 20uL) = 15;
		*(int*)((ulong)self + 16uL) = 0;
		*(sbyte*)self = 0;
		AssignString(self, _Right);
		return self;
	}

	internal static unsafe std.@string* SetString(std.@string* self, std.@string* _Right)
	{
		return AssignString(self, _Right, 0u, uint.MaxValue);
	}

	/// <summary>
	/// Move-assigns _Right into self. Self-assignment returns at once. Self's own heap buffer is
	/// freed first. An inline source is copied, while a heap source hands over its pointer and its
	/// own pointer slot is zeroed. _Right then gets size 0 and capacity 0; because 0 is below 16,
	/// destroying _Right afterwards frees nothing.
	/// </summary>
	internal static unsafe std.@string* AssignString(std.@string* self, std.@string* _Right)
	{
		if (self != _Right)
		{
			if (16u <= (uint)(*(int*)((ulong)self + 20uL)))
			{
				delete((void*)(*(int*)self));
			}
			*(int*)((ulong)self + 20uL) = 15;
			*(int*)((ulong)self + 16uL) = 0;
			*(sbyte*)self = 0;
			if ((uint)(*(int*)((ulong)_Right + 20uL)) < 16u)
			{
				// The copy is size+1 bytes so the terminator comes too. Example: "hi" copies 3
				// bytes.
				memmove(self, _Right, (uint)(*(int*)((ulong)_Right + 16uL) + 1));
			}
			else
			{
				*(int*)self = *(int*)_Right;
				*(int*)_Right = 0;
			}
			*(int*)((ulong)self + 16uL) = *(int*)((ulong)_Right + 16uL);
			*(int*)((ulong)self + 20uL) = *(int*)((ulong)_Right + 20uL);
			*(int*)((ulong)_Right + 16uL) = 0;
			*(int*)((ulong)_Right + 20uL) = 0;
		}
		return self;
	}

	/// <summary>
	/// _Right's characters are read from the heap pointer when its capacity is 16 or more, and from
	/// inline storage otherwise. All of _Left is compared against them, and the strings are equal
	/// only when CompareString returns 0.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool StringEquals(std.@string* _Left, std.@string* _Right)
	{
		sbyte* ptr = (sbyte*)_Right;
		int num = *(int*)((ulong)_Right + 16uL);
		if (16u <= (uint)(*(int*)((ulong)_Right + 20uL)))
		{
			ptr = (sbyte*)(*(int*)_Right);
		}
		return 0 == CompareString(_Left, 0u, (uint)(*(int*)((ulong)_Left + 16uL)), ptr, (uint)num);
	}

	/// <summary>
	/// Copy-constructs _Src in place at _Pdest, and does nothing when _Pdest is null. The flag is
	/// set only after AssignString returns, so the finally block calls the two-pointer delete only
	/// on an exception.
	/// </summary>
	internal static unsafe void AllocatorConstruct(std.en* _Alval, std.@string* _Pdest, std.@string* _Src)
	{
		void* ptr = _Pdest;
		sbyte* num = (sbyte*)ptr;
		bool flag = false;
		try
		{
			if (_Pdest == null)
			{
				flag = true;
				return;
			}
			*(int*)((ulong)_Pdest + 20uL) = 15;
			*(int*)((ulong)_Pdest + 16uL) = 0;
			*(sbyte*)_Pdest = 0;
			AssignString(_Pdest, _Src, 0u, uint.MaxValue);
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				delete(num, ptr);
			}
		}
	}

	/// <summary>
	/// This and time forward to the 64-bit CRT functions, with the time value held as a long.
	/// </summary>
	internal static unsafe tm* gmtime(long* _Time)
	{
		return _gmtime64(_Time);
	}

	internal static unsafe long time(long* _Time)
	{
		return _time64(_Time);
	}

	/// <summary>
	/// Status layout: the int at +4 is read here, the show value is at +8, and the single-byte
	/// flags are at +77 to +85. Strings start at +88 and are 28 bytes apart, so +88 and +228 pair
	/// with the setters euw and SetStatusDeviceName.
	/// </summary>
	internal static unsafe int etg(buzz.Status* self)
	{
		return *(int*)((ulong)self + 4uL);
	}

	/// <summary>
	/// eth to etp each read one byte, from +77 up to +85 in order, and treat any nonzero byte as
	/// true. The setters eun to euv write the same offsets.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool eth(buzz.Status* self)
	{
		return 0 != *(sbyte*)((ulong)self + 77uL);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool eti(buzz.Status* self)
	{
		return 0 != *(sbyte*)((ulong)self + 78uL);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool etj(buzz.Status* self)
	{
		return 0 != *(sbyte*)((ulong)self + 79uL);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool etk(buzz.Status* self)
	{
		return 0 != *(sbyte*)((ulong)self + 80uL);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool etl(buzz.Status* self)
	{
		return 0 != *(sbyte*)((ulong)self + 81uL);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool etm(buzz.Status* self)
	{
		return 0 != *(sbyte*)((ulong)self + 82uL);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool etn(buzz.Status* self)
	{
		return 0 != *(sbyte*)((ulong)self + 83uL);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool eto(buzz.Status* self)
	{
		return 0 != *(sbyte*)((ulong)self + 84uL);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool etp(buzz.Status* self)
	{
		return 0 != *(sbyte*)((ulong)self + 85uL);
	}

	/// <summary>
	/// Returns the string slot at +88, the same one euw writes.
	/// </summary>
	internal static unsafe std.@string* etq(buzz.Status* self)
	{
		return (std.@string*)((ulong)self + 88uL);
	}

	internal static unsafe std.@string* GetStatusDeviceName(buzz.Status* self)
	{
		return (std.@string*)((ulong)self + 228uL);
	}

	/// <summary>
	/// Works on the member at +80: first ety, then hlo on the same address. evc does the same at
	/// +88 and exh at +96.
	/// </summary>
	internal static unsafe void ets(std.bh* self)
	{
		std.bh* ptr = (std.bh*)((ulong)self + 80uL);
		ety(ptr);
		hlo((std.bf*)ptr);
	}

	/// <summary>
	/// If hks yields null the method returns -1 without calling hkr. Otherwise it returns 1 when
	/// hkr gives status 0 and 3 for any other status.
	/// </summary>
	internal static unsafe int etu(buzz.PresenceOutTask* self)
	{
		buzz.XmlElement* ptr = hks((buzz.XmppTask*)self);
		if (ptr == null)
		{
			return -1;
		}
		return (hkr((buzz.XmppTask*)self, ptr) == (buzz.XmppReturnStatus)0) ? 1 : 3;
	}

	internal static unsafe std.@string* MoveAssignString(std.@string* self, std.@string* _Right)
	{
		return AssignString(self, _Right);
	}

	/// <summary>
	/// Measures _Ptr up to its terminator and appends that many characters, so an empty string
	/// appends nothing.
	/// </summary>
	internal static unsafe std.@string* AppendString(std.@string* self, sbyte* _Ptr)
	{
		sbyte* ptr = _Ptr;
		if (0 != *_Ptr)
		{
			do
			{
				ptr += 1;
			}
			while (0 != *ptr);
		}
		int num = (int)ptr - (int)_Ptr;
		return AppendString(self, _Ptr, (uint)num);
	}

	/// <summary>
	/// The block runs only when bit 0 of the int at +64 is set. It calls hlw when hlt is non-null
	/// and hlu otherwise, then deletes what hlq returns. hlv and hlx are then called with zero
	/// arguments and the int at +60 is set to 0. Finally bit 0 is cleared with &amp; -2, so 5
	/// becomes 4 and a second call skips the block.
	/// </summary>
	internal static unsafe void euf(std.bi* self)
	{
		if ((*(int*)((ulong)self + 64uL) & 1) != 0)
		{
			if (hlt((std.be*)self) != null)
			{
				hlw((std.be*)self);
			}
			else
			{
				hlu((std.be*)self);
			}
			hlq((std.be*)self);
			delete(hlq((std.be*)self));
		}
		hlv((std.be*)self, 0, 0, 0);
		hlx((std.be*)self, 0, 0);
		*(int*)((ulong)self + 60uL) = 0;
		*(int*)((ulong)self + 64uL) = *(int*)((ulong)self + 64uL) & -2;
	}

	/// <summary>
	/// The source count is raised before self's count is lowered, so assigning a Jid that shares
	/// self's data never frees it. Example: with shared data at count 1, the count goes to 2 and
	/// then back to 1, and nothing is freed.
	/// </summary>
	internal static unsafe buzz.Jid* AssignJid(buzz.Jid* self, buzz.Jid* jid)
	{
		buzz.Jid.Data* ptr = (buzz.Jid.Data*)(*(int*)jid);
		if (ptr != null)
		{
			++*(int*)((ulong)ptr + 84uL);
		}
		buzz.Jid.Data* ptr2 = (buzz.Jid.Data*)(*(int*)self);
		if (ptr2 != null)
		{
			int num = *(int*)((ulong)ptr2 + 84uL) - 1;
			*(int*)((ulong)ptr2 + 84uL) = num;
			if (num == 0)
			{
				esw(ptr2);
				delete(ptr2);
			}
		}
		*(int*)self = *(int*)jid;
		return self;
	}

	internal static unsafe buzz.XmlChild* euj(buzz.XmlElement* self)
	{
		return htq(self);
	}

	internal static unsafe void SetStatusShow(buzz.Status* self, buzz.Status.Show show)
	{
		*(int*)((ulong)self + 8uL) = (int)show;
	}

	/// <summary>
	/// eun to euv each store the bool as one byte, at +77 up to +85 in order.
	/// </summary>
	internal static unsafe void eun(buzz.Status* self, [MarshalAs(UnmanagedType.U1)] bool f)
	{
		*(bool*)((ulong)self + 77uL) = f;
	}

	internal static unsafe void euo(buzz.Status* self, [MarshalAs(UnmanagedType.U1)] bool f)
	{
		*(bool*)((ulong)self + 78uL) = f;
	}

	internal static unsafe void eup(buzz.Status* self, [MarshalAs(UnmanagedType.U1)] bool f)
	{
		*(bool*)((ulong)self + 79uL) = f;
	}

	internal static unsafe void euq(buzz.Status* self, [MarshalAs(UnmanagedType.U1)] bool f)
	{
		*(bool*)((ulong)self + 80uL) = f;
	}

	internal static unsafe void eur(buzz.Status* self, [MarshalAs(UnmanagedType.U1)] bool f)
	{
		*(bool*)((ulong)self + 81uL) = f;
	}

	internal static unsafe void eus(buzz.Status* self, [MarshalAs(UnmanagedType.U1)] bool f)
	{
		*(bool*)((ulong)self + 82uL) = f;
	}

	internal static unsafe void eut(buzz.Status* self, [MarshalAs(UnmanagedType.U1)] bool f)
	{
		*(bool*)((ulong)self + 83uL) = f;
	}

	internal static unsafe void euu(buzz.Status* self, [MarshalAs(UnmanagedType.U1)] bool f)
	{
		*(bool*)((ulong)self + 84uL) = f;
	}

	internal static unsafe void euv(buzz.Status* self, [MarshalAs(UnmanagedType.U1)] bool f)
	{
		*(bool*)((ulong)self + 85uL) = f;
	}

	/// <summary>
	/// Each string setter copies the whole argument into its slot. The six slots run from +88 to
	/// +228 in steps of 28.
	/// </summary>
	internal static unsafe void euw(buzz.Status* self, std.@string* v)
	{
		AssignString((std.@string*)((ulong)self + 88uL), v, 0u, uint.MaxValue);
	}

	internal static unsafe void eux(buzz.Status* self, std.@string* h)
	{
		AssignString((std.@string*)((ulong)self + 116uL), h, 0u, uint.MaxValue);
	}

	internal static unsafe void SetStatusSentTime(buzz.Status* self, std.@string* time)
	{
		AssignString((std.@string*)((ulong)self + 144uL), time, 0u, uint.MaxValue);
	}

	internal static unsafe void SetStatusHubName(buzz.Status* self, std.@string* hub_name)
	{
		AssignString((std.@string*)((ulong)self + 172uL), hub_name, 0u, uint.MaxValue);
	}

	internal static unsafe void SetStatusHubId(buzz.Status* self, std.@string* hub_id)
	{
		AssignString((std.@string*)((ulong)self + 200uL), hub_id, 0u, uint.MaxValue);
	}

	internal static unsafe void SetStatusDeviceName(buzz.Status* self, std.@string* device_name)
	{
		AssignString((std.@string*)((ulong)self + 228uL), device_name, 0u, uint.MaxValue);
	}

	internal static unsafe void evc(std.ei* self)
	{
		std.ei* ptr = (std.ei*)((ulong)self + 88uL);
		evn(ptr);
		hlo((std.bf*)ptr);
	}

	/// <summary>
	/// Only space (32), newline (10), carriage return (13) and tab (9) count. Other control
	/// characters, such as form feed, return false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsWhiteSpace(int ch)
	{
		switch (ch)
		{
			case 32:
			case 10:
			case 13:
			case 9:
				return true;
		}
		return false;
	}

	/// <summary>
	/// Passes the MucStatus address to eul as a Status, so the Status part must begin at offset 0.
	/// </summary>
	internal static unsafe void evj(buzz.MucStatus* self)
	{
		eul((buzz.Status*)self);
	}

	/// <summary>
	/// Copies up to _Count characters of _Right starting at _Roff, into a string that starts empty
	/// inline.
	/// </summary>
	internal static unsafe std.@string* ConstructString(std.@string* self, std.@string* _Right, uint _Roff, uint _Count)
	{
		*(int*)((ulong)self + 20uL) = 15;
		*(int*)((ulong)self + 16uL) = 0;
		*(sbyte*)self = 0;
		AssignString(self, _Right, _Roff, _Count);
		return self;
	}

	/// <summary>
	/// Returns the size at +16, which excludes the terminator.
	/// </summary>
	internal static unsafe uint GetStringSize(std.@string* self)
	{
		return (uint)(*(int*)((ulong)self + 16uL));
	}

	/// <summary>
	/// Measures _Ptr and compares all of self with it, returning CompareString's result.
	/// </summary>
	internal static unsafe int CompareString(std.@string* self, sbyte* _Ptr)
	{
		sbyte* ptr = _Ptr;
		if (0 != *_Ptr)
		{
			do
			{
				ptr += 1;
			}
			while (0 != *ptr);
		}
		int num = (int)ptr - (int)_Ptr;
		return CompareString(self, 0u, (uint)(*(int*)((ulong)self + 16uL)), _Ptr, (uint)num);
	}

	/// <summary>
	/// Node layout for this tree: left link at +0, parent at +4, right at +8, value at +12 and nil
	/// byte at +21.
	/// </summary>
	internal static unsafe std.hm* NodeValue(std.je._Node* _Pnode)
	{
		return (std.hm*)((ulong)_Pnode + 12uL);
	}

	internal static unsafe std.je._Node** RootNode(std.hf* self)
	{
		return (std.je._Node**)(*(int*)((ulong)self + 4uL) + 4);
	}

	internal static unsafe sbyte* NodeIsNil(std.je._Node* _Pnode)
	{
		return (sbyte*)_Pnode + 21;
	}

	internal static unsafe std.je._Node** NodeLeft(std.je._Node* _Pnode)
	{
		return (std.je._Node**)_Pnode;
	}

	internal static unsafe std.je._Node** NodeRight(std.je._Node* _Pnode)
	{
		return (std.je._Node**)((ulong)_Pnode + 8uL);
	}

	internal static unsafe std.je._Node** NodeParent(std.je._Node* _Pnode)
	{
		return (std.je._Node**)((ulong)_Pnode + 4uL);
	}

	/// <summary>
	/// Compares all of _Left with the measured C string and returns true only when CompareString
	/// returns 0. StringNotEquals below returns the opposite.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool StringEquals(std.@string* _Left, sbyte* _Right)
	{
		sbyte* ptr = _Right;
		if (0 != *_Right)
		{
			do
			{
				ptr += 1;
			}
			while (0 != *ptr);
		}
		int num = (int)ptr - (int)_Right;
		return 0 == CompareString(_Left, 0u, (uint)(*(int*)((ulong)_Left + 16uL)), _Right, (uint)num);
	}

	/// <summary>
	/// Returns -1 when hks yields null. Otherwise it passes the element to ewe together with the
	/// member at +168 and returns 1. ewj below does the same.
	/// </summary>
	internal static unsafe int ewd(buzz.RosterQueryResultRecvTask* self)
	{
		buzz.XmlElement* ptr = hks((buzz.XmppTask*)self);
		if (ptr == null)
		{
			return -1;
		}
		ewe((sigslot.nm*)((ulong)self + 168uL), ptr);
		return 1;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool StringNotEquals(std.@string* _Left, sbyte* _Right)
	{
		sbyte* ptr = _Right;
		if (0 != *_Right)
		{
			do
			{
				ptr += 1;
			}
			while (0 != *ptr);
		}
		int num = (int)ptr - (int)_Right;
		return 0 != CompareString(_Left, 0u, (uint)(*(int*)((ulong)_Left + 16uL)), _Right, (uint)num);
	}

	internal static unsafe int ewj(buzz.RosterSubResponseRecvTask* self)
	{
		buzz.XmlElement* ptr = hks((buzz.XmppTask*)self);
		if (ptr == null)
		{
			return -1;
		}
		ewe((sigslot.nm*)((ulong)self + 168uL), ptr);
		return 1;
	}

	/// <summary>
	/// Uses the count-and-character overload with a count of 1, so exactly one copy of _Ch is
	/// appended.
	/// </summary>
	internal static unsafe std.@string* AppendChar(std.@string* self, sbyte _Ch)
	{
		return AppendString(self, 1u, _Ch);
	}

	internal static unsafe void exh(std.qj* self)
	{
		std.qj* ptr = (std.qj*)((ulong)self + 96uL);
		exj(ptr);
		hlo((std.bf*)ptr);
	}

	internal static unsafe talk_base.Thread* exn()
	{
		return hoc();
	}

	/// <summary>
	/// The string starts at +4, so exw, which reads +20, gets that string's size field (4 + 16).
	/// </summary>
	internal static unsafe std.@string* exu(talk_base.InsecureCryptStringImpl* self)
	{
		return (std.@string*)((ulong)self + 4uL);
	}

	internal static unsafe uint exw(talk_base.InsecureCryptStringImpl* self)
	{
		return (uint)(*(int*)((ulong)self + 20uL));
	}

	/// <summary>
	/// Sets the three ints at +0, +4 and +8 to zero and touches nothing else.
	/// </summary>
	internal static unsafe cricket.FileShareManifest* ConstructFileShareManifest(cricket.FileShareManifest* self)
	{
		*(int*)self = 0;
		*(int*)((ulong)self + 4uL) = 0;
		*(int*)((ulong)self + 8uL) = 0;
		return self;
	}

	/// <summary>
	/// XmppUserSettings layout: user string at +0, host at +28, mechanism at +60, token at +88,
	/// resource at +116, then the TLS option at +144 and a one-byte flag at +148.
	/// </summary>
	internal static unsafe void SetUser(buzz.XmppUserSettings* self, std.@string* user)
	{
		AssignString((std.@string*)self, user, 0u, uint.MaxValue);
	}

	internal static unsafe void SetHost(buzz.XmppUserSettings* self, std.@string* host)
	{
		AssignString((std.@string*)((ulong)self + 28uL), host, 0u, uint.MaxValue);
	}

	/// <summary>
	/// The mechanism is copied first and then the token, each in full.
	/// </summary>
	internal static unsafe void SetAuthToken(buzz.XmppUserSettings* self, std.@string* mechanism, std.@string* token)
	{
		AssignString((std.@string*)((ulong)self + 60uL), mechanism, 0u, uint.MaxValue);
		AssignString((std.@string*)((ulong)self + 88uL), token, 0u, uint.MaxValue);
	}

	internal static unsafe void SetResource(buzz.XmppUserSettings* self, std.@string* resource)
	{
		AssignString((std.@string*)((ulong)self + 116uL), resource, 0u, uint.MaxValue);
	}

	internal static unsafe void SetUseTls(buzz.XmppUserSettings* self, buzz.TlsOptions use_tls)
	{
		*(int*)((ulong)self + 144uL) = (int)use_tls;
	}

	internal static unsafe void eyn(buzz.XmppUserSettings* self, [MarshalAs(UnmanagedType.U1)] bool f)
	{
		*(bool*)((ulong)self + 148uL) = f;
	}

	/// <summary>
	/// The server address is copied into the SocketAddress embedded at +208.
	/// </summary>
	internal static unsafe void SetServer(buzz.XmppClientSettings* self, talk_base.SocketAddress* server)
	{
		CopySocketAddress((talk_base.SocketAddress*)((ulong)self + 208uL), server);
	}

	/// <summary>
	/// FenreraCoreClient keeps this flag at +456, the initial protocol at +460 and the secure
	/// policy at +464.
	/// </summary>
	internal static unsafe void SetAllowLocalIps(FenreraCoreClient* self, [MarshalAs(UnmanagedType.U1)] bool allow_local_ips)
	{
		*(bool*)((ulong)self + 456uL) = allow_local_ips;
	}

	internal static unsafe void SetInitialProtocol(FenreraCoreClient* self, cricket.SignalingProtocol initial_protocol)
	{
		*(int*)((ulong)self + 460uL) = (int)initial_protocol;
	}

	internal static unsafe void SetSecurePolicy(FenreraCoreClient* self, cricket.SecureMediaPolicy secure_policy)
	{
		*(int*)((ulong)self + 464uL) = (int)secure_policy;
	}

	/// <summary>
	/// Returns the pointer stored at +68 without changing it.
	/// </summary>
	internal static unsafe buzz.XmppClient* GetXmppClient(XmppPump* self)
	{
		return (buzz.XmppClient*)(*(int*)((ulong)self + 68uL));
	}

	internal static unsafe sbyte ezc(talk_base.Pathname* self)
	{
		return *(sbyte*)((ulong)self + 84uL);
	}

	internal static unsafe int ezp(cricket.SessionManagerTask* self)
	{
		buzz.XmlElement* ptr = hks((buzz.XmppTask*)self);
		if (ptr == null)
		{
			return -1;
		}
		hpg(*(int*)((ulong)self + 168uL), ptr);
		return 1;
	}

	/// <summary>
	/// Posts message 18 (WM_QUIT) to the thread id stored at +228. The result of PostThreadMessageW
	/// is not read.
	/// </summary>
	internal static unsafe void QuitThread(talk_base.Win32Thread* self)
	{
		PostThreadMessageW((uint)(*(int*)((ulong)self + 228uL)), 18u, 0u, 0);
	}

	internal static unsafe void fbi(std.gu* self)
	{
		fek((std.hf*)self);
	}

	internal static unsafe cricket.FenreraMediaStreamSessionClient* GetMediaStreamSessionClient(FenreraCoreClient* self)
	{
		return (cricket.FenreraMediaStreamSessionClient*)(*(int*)((ulong)self + 84uL));
	}

	/// <summary>
	/// Calls ffw first. The object is deleted only when bit 0 of flags is set, so 1 means destroy
	/// and free while 0 means destroy only. The same pointer is returned in both cases.
	/// </summary>
	internal unsafe static void* fbl(std.tk* self, uint flags)
	{
		ffw((std.tt*)self);
		if ((flags & 1u) != 0u)
		{
			delete(self);
		}
		return self;
	}

	/// <summary>
	/// Reads the state enum from +52.
	/// </summary>
	internal static unsafe fenrera._ClientState GetClientState(FenreraCoreClient* self)
	{
		return (fenrera._ClientState)(*(int*)((ulong)self + 52uL));
	}

	/// <summary>
	/// Copies the Jid reference the same way as AssignJid, then the int at +4. Last come the five strings
	/// 28 bytes apart starting at +8.
	/// </summary>
	internal static unsafe fenrera.RosterItem* AssignRosterItem(fenrera.RosterItem* self, fenrera.RosterItem* other)
	{
		buzz.Jid.Data* ptr = (buzz.Jid.Data*)(*(int*)other);
		if (ptr != null)
		{
			++*(int*)((ulong)ptr + 84uL);
		}
		// self's old Jid data is released only after other's count has been raised, the same order
		// as AssignJid.
		buzz.Jid.Data* ptr2 = (buzz.Jid.Data*)(*(int*)self);
		if (ptr2 != null)
		{
			int num = *(int*)((ulong)ptr2 + 84uL) - 1;
			*(int*)((ulong)ptr2 + 84uL) = num;
			if (num == 0)
			{
				esw(ptr2);
				delete(ptr2);
			}
		}
		*(int*)self = *(int*)other;
		*(int*)((ulong)self + 4uL) = *(int*)((ulong)other + 4uL);
		AssignString((std.@string*)((ulong)self + 8uL), (std.@string*)((ulong)other + 8uL), 0u, uint.MaxValue);
		AssignString((std.@string*)((ulong)self + 36uL), (std.@string*)((ulong)other + 36uL), 0u, uint.MaxValue);
		AssignString((std.@string*)((ulong)self + 64uL), (std.@string*)((ulong)other + 64uL), 0u, uint.MaxValue);
		AssignString((std.@string*)((ulong)self + 92uL), (std.@string*)((ulong)other + 92uL), 0u, uint.MaxValue);
		AssignString((std.@string*)((ulong)self + 120uL), (std.@string*)((ulong)other + 120uL), 0u, uint.MaxValue);
		return self;
	}

	/// <summary>
	/// Ignores the client and always returns 0. fcr below does the same, and fcq returns the value
	/// of buv.
	/// </summary>
	internal unsafe static int fcp(FenreraCoreClient* client)
	{
		return 0;
	}

	internal unsafe static int fcq(FenreraCoreClient* client)
	{
		return buv;
	}

	internal unsafe static int fcr(FenreraCoreClient* client, int new_resume_pos)
	{
		return 0;
	}

	/// <summary>
	/// Passes the pointer stored at +484 to gaw as a std.je, together with length and val.
	/// </summary>
	internal unsafe static void fcs(FenreraCoreClient* client, int length, sbyte* val)
	{
		gaw((std.je*)(*(int*)((ulong)client + 484uL)), length, val);
	}

	/// <summary>
	/// Returns the pointer stored at +440 without changing it.
	/// </summary>
	internal unsafe static std.tk* GetRoster(FenreraCoreClient* client)
	{
		return (std.tk*)(*(int*)((ulong)client + 440uL));
	}

	/// <summary>
	/// Measures _Ptr and assigns that many characters, replacing the whole contents.
	/// </summary>
	internal static unsafe std.@string* SetString(std.@string* self, sbyte* _Ptr)
	{
		sbyte* ptr = _Ptr;
		if (0 != *_Ptr)
		{
			do
			{
				ptr += 1;
			}
			while (0 != *ptr);
		}
		int num = (int)ptr - (int)_Ptr;
		return AssignString(self, _Ptr, (uint)num);
	}

	/// <summary>
	/// Both End overloads write the head pointer from +4, the same one RootNode uses, so the end
	/// position is the head node.
	/// </summary>
	internal unsafe static std.tq* End(std.tp* ptr, std.tq* ret_val)
	{
		*(int*)ret_val = *(int*)((ulong)ptr + 4uL);
		return ret_val;
	}

	internal unsafe static std.tu* End(std.tt* ptr, std.tu* ret_val)
	{
		*(int*)ret_val = *(int*)((ulong)ptr + 4uL);
		return ret_val;
	}

	/// <summary>
	/// XOR gives zero only when the two first ints are equal, so the result is true exactly on
	/// equality.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool fgd(std.ss* pv1, std.ss* pv2)
	{
		return 0 == ((*(int*)pv1) ^ *(int*)pv2);
	}

	internal unsafe static void fgh(std.ls* pv)
	{
		fhf((std.mf*)pv);
	}

	/// <summary>
	/// True only when CompareString returns a negative value, so equal keys give false in both
	/// directions. ptr is not used. _Right's characters are taken from the heap pointer when its
	/// capacity is 16 or more.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool KeyLess(std.gt* ptr, std.@string* _Left, std.@string* _Right)
	{
		sbyte* ptr2 = (sbyte*)_Right;
		uint num = (uint)(*(int*)((ulong)_Right + 16uL));
		if (16u <= (uint)(*(int*)((ulong)_Right + 20uL)))
		{
			ptr2 = (sbyte*)(*(int*)_Right);
		}
		return CompareString(_Left, 0u, (uint)(*(int*)((ulong)_Left + 16uL)), ptr2, num) < 0;
	}

	internal unsafe static std.ua._Node** RootNode(std.tp* ptr)
	{
		return (std.ua._Node**)(*(int*)((ulong)ptr + 4uL) + 4);
	}

	internal unsafe static void DeleteHead(std.ub* pv)
	{
		delete((void*)(*(int*)((ulong)pv + 4uL)));
	}

	/// <summary>
	/// Node layout for this tree: links at +0, +4 and +8, the value starting at +12 with its key
	/// string first, then the color byte at +68 and the nil byte at +69.
	/// </summary>
	internal unsafe static sbyte* NodeColor(std.ua._Node* _Pnode)
	{
		return (sbyte*)_Pnode + 68;
	}

	internal unsafe static sbyte* NodeIsNil(std.ua._Node* _Pnode)
	{
		return (sbyte*)_Pnode + 69;
	}

	internal unsafe static std.@string* NodeKey(std.ua._Node* _Pnode)
	{
		return (std.@string*)((ulong)_Pnode + 12uL);
	}

	internal unsafe static std.ua._Node** NodeLeft(std.ua._Node* _Pnode)
	{
		return (std.ua._Node**)_Pnode;
	}

	internal unsafe static std.ua._Node** NodeParent(std.ua._Node* _Pnode)
	{
		return (std.ua._Node**)((ulong)_Pnode + 4uL);
	}

	internal unsafe static std.ua._Node** NodeRight(std.ua._Node* _Pnode)
	{
		return (std.ua._Node**)((ulong)_Pnode + 8uL);
	}

	/// <summary>
	/// Same address as NodeKey(std.ua._Node*); the pair's first member is the key string.
	/// </summary>
	internal unsafe static std.ls* NodeValue(std.ua._Node* _Pnode)
	{
		return (std.ls*)((ulong)_Pnode + 12uL);
	}
}
