/*
 * Frees and builds container storage by raw pointer arithmetic on layouts with 4-byte pointers,
 * and reads and writes one global settings block. In each node type shown here, left, parent and
 * right links fill the first three pointer slots, the stored value starts at byte 12, and a colour
 * byte and an end-marker byte follow the value. EraseSubtree frees a tree by recursing to the
 * right and looping to the left, and cleans up each value the way the matching AllocatorDestroy
 * does before it deletes the node. AllocatorConstruct and AllocatorConstructCopy copy one element
 * into a slot that is already allocated, while Deallocate, DeleteHead and FreeStorage only pass
 * one address to delete. The settings accessors keep no state of their own and work only through
 * globalSetting at fixed byte offsets.
 */
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1 {
    /// <summary>
    /// The count argument is ignored: exactly one pointer is handed to delete, whatever count the
    /// caller passes. Every Deallocate overload in this class follows the same rule.
    /// </summary>
    internal static unsafe void Deallocate(std.uc* self, std.ua._Node* _Ptr, uint __unnamed001)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Frees only the block whose address sits 4 bytes into self. No node reachable from that block
    /// is visited here.
    /// </summary>
    internal static unsafe void DeleteHead(std.jd* self)
    {
        delete(*((void**)((uint)self + 4)));
    }

    /// <summary>
    /// Follows the address stored 4 bytes into self and returns the slot 4 bytes into that node,
    /// which is the same slot NodeParent gives for it. For example, a node at 1000 gives 1004.
    /// </summary>
    internal static unsafe std.um._Node** RootNode(std.tt* self)
    {
        return (std.um._Node**)(*((uint*)((uint)self + 4)) + 4);
    }

    internal static unsafe void DeleteHead(std.un* self)
    {
        delete(*((void**)((uint)self + 4)));
    }

    /// <summary>
    /// In this node type the value runs from byte 12 up to byte 188, which is 176 bytes, so the
    /// colour byte sits at 188 and the end marker at 189.
    /// </summary>
    internal static unsafe sbyte* NodeColor(std.um._Node* _Pnode)
    {
        return (sbyte*)((byte*)_Pnode + 188);
    }

    /// <summary>
    /// A nonzero byte here marks an end node, which is the same test the EraseSubtree loops make
    /// for their own node types.
    /// </summary>
    internal static unsafe sbyte* NodeIsNil(std.um._Node* _Pnode)
    {
        return (sbyte*)((byte*)_Pnode + 189);
    }

    /// <summary>
    /// NodeKey and NodeValue both point at byte 12, because KeyOf(std.tw*) takes the start of the
    /// value as its key.
    /// </summary>
    internal static unsafe std.@string* NodeKey(std.um._Node* _Pnode)
    {
        return (std.@string*)((byte*)_Pnode + 12);
    }

    /// <summary>
    /// With 4-byte pointers the left, parent and right links sit at bytes 0, 4 and 8, which is why
    /// slot 3 and byte 12 name the same place.
    /// </summary>
    internal static unsafe std.um._Node** NodeLeft(std.um._Node* _Pnode)
    {
        return (std.um._Node**)_Pnode;
    }

    internal static unsafe std.um._Node** NodeParent(std.um._Node* _Pnode)
    {
        return (std.um._Node**)((std.um._Node**)_Pnode + 1);
    }

    internal static unsafe std.um._Node** NodeRight(std.um._Node* _Pnode)
    {
        return (std.um._Node**)((std.um._Node**)_Pnode + 2);
    }

    internal static unsafe std.tw* NodeValue(std.um._Node* _Pnode)
    {
        return (std.tw*)((std.um._Node**)_Pnode + 3);
    }

    internal static unsafe void Deallocate(std.uo* self, std.um._Node* _Ptr, uint __unnamed001)
    {
        delete(_Ptr);
    }

    internal static unsafe void DeleteHead(std.uq* self)
    {
        delete(*((void**)((uint)self + 4)));
    }

    /// <summary>
    /// Runs fnd on the same memory viewed as std.ur and returns the pointer it was given,
    /// unchanged.
    /// </summary>
    internal static unsafe std.sj* fjk(std.sj* self)
    {
        fnd((std.ur*)self);
        return self;
    }

    /// <summary>
    /// Two iterators count as equal when their first pointer-sized fields hold the same address.
    /// This is the field GetNode reads, and no other part of either iterator is compared.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IteratorEquals(std.sj* self, std.sj* _Right)
    {
        return *((void**)self) == *((void**)_Right);
    }

    /// <summary>
    /// Reads the node address from the first field of self.
    /// </summary>
    internal static unsafe std.um._Node* GetNode(std.ur* self)
    {
        return (std.um._Node*)*((void**)self);
    }

    /// <summary>
    /// Deletes the block addressed by the first field of self. The field still holds the old
    /// address afterwards, and the same is true for every FreeStorage overload.
    /// </summary>
    internal static unsafe void FreeStorage(std.us* self)
    {
        delete(*((void**)self));
    }

    /// <summary>
    /// Same pattern as fjk, with fnf called on the memory viewed as std.uu.
    /// </summary>
    internal static unsafe std.ss* fjo(std.ss* self)
    {
        fnf((std.uu*)self);
        return self;
    }

    internal static unsafe std.ua._Node* GetNode(std.uu* self)
    {
        return *((std.ua._Node**)self);
    }

    internal static unsafe void FreeStorage(std.dt* self)
    {
        delete(*((void**)self));
    }

    internal static unsafe void Deallocate(std.dv* self, std.du._Node* _Ptr, uint __unnamed001)
    {
        delete(_Ptr);
    }

    internal static unsafe void Deallocate(std.ju* self, std.jt._Node* _Ptr, uint __unnamed001)
    {
        delete(_Ptr);
    }

    internal static unsafe void Deallocate(std.jx* self, std.jw._Node* _Ptr, uint __unnamed001)
    {
        delete(_Ptr);
    }

    internal static unsafe void Deallocate(std.ka* self, std.jz._Node* _Ptr, uint __unnamed001)
    {
        delete(_Ptr);
    }

    internal static unsafe void Deallocate(std.kd* self, std.kc._Node* _Ptr, uint __unnamed001)
    {
        delete(_Ptr);
    }

    internal static unsafe void Deallocate(std.kg* self, std.kf._Node* _Ptr, uint __unnamed001)
    {
        delete(_Ptr);
    }

    internal static unsafe void Deallocate(std.kj* self, std.ki._Node* _Ptr, uint __unnamed001)
    {
        delete(_Ptr);
    }

    internal static unsafe void Deallocate(std.km* self, std.kl._Node* _Ptr, uint __unnamed001)
    {
        delete(_Ptr);
    }

    internal static unsafe void Deallocate(std.ey* self, std.ex._Node* _Ptr, uint __unnamed001)
    {
        delete(_Ptr);
    }

    internal static unsafe void Deallocate(std.fb* self, std.fa._Node* _Ptr, uint __unnamed001)
    {
        delete(_Ptr);
    }

    internal static unsafe void FreeStorage(std.kw* self)
    {
        delete(*((void**)self));
    }

    internal static unsafe void Deallocate(std.ky* self, std.kx._Node* _Ptr, uint __unnamed001)
    {
        delete(_Ptr);
    }

    internal static unsafe void FreeStorage(std.kz* self)
    {
        delete(*((void**)self));
    }

    internal static unsafe void Deallocate(std.lb* self, std.la._Node* _Ptr, uint __unnamed001)
    {
        delete(_Ptr);
    }

    internal static unsafe void Deallocate(std.uw* self, std.je._Node* _Ptr, uint __unnamed001)
    {
        delete(_Ptr);
    }

    internal static unsafe void Deallocate(std.uz* self, std.uy._Node* _Ptr, uint __unnamed001)
    {
        delete(_Ptr);
    }

    internal static unsafe void FreeStorage(std.va* self)
    {
        delete(*((void**)self));
    }

    internal static unsafe void Deallocate(std.vc* self, std.vb._Node* _Ptr, uint __unnamed001)
    {
        delete(_Ptr);
    }

    internal static unsafe void FreeStorage(std.oh* self)
    {
        delete(*((void**)self));
    }

    internal static unsafe void Deallocate(std.oj* self, std.oi._Node* _Ptr, uint __unnamed001)
    {
        delete(_Ptr);
    }

    internal static unsafe void FreeStorage(std.lc* self)
    {
        delete(*((void**)self));
    }

    internal static unsafe void Deallocate(std.le* self, std.ld._Node* _Ptr, uint __unnamed001)
    {
        delete(_Ptr);
    }

    internal static unsafe void FreeStorage(std.lf* self)
    {
        delete(*((void**)self));
    }

    internal static unsafe void Deallocate(std.lh* self, std.lg._Node* _Ptr, uint __unnamed001)
    {
        delete(_Ptr);
    }

    internal static unsafe void FreeStorage(std.li* self)
    {
        delete(*((void**)self));
    }

    internal static unsafe void Deallocate(std.lk* self, std.lj._Node* _Ptr, uint __unnamed001)
    {
        delete(_Ptr);
    }

    internal static unsafe void FreeStorage(std.ll* self)
    {
        delete(*((void**)self));
    }

    internal static unsafe void Deallocate(std.ln* self, std.lm._Node* _Ptr, uint __unnamed001)
    {
        delete(_Ptr);
    }

    internal static unsafe void FreeStorage(std.ph* self)
    {
        delete(*((void**)self));
    }

    internal static unsafe void Deallocate(std.pj* self, std.pi._Node* _Ptr, uint __unnamed001)
    {
        delete(_Ptr);
    }

    internal static unsafe void FreeStorage(std.pk* self)
    {
        delete(*((void**)self));
    }

    internal static unsafe void Deallocate(std.pm* self, std.pl._Node* _Ptr, uint __unnamed001)
    {
        delete(_Ptr);
    }

    internal static unsafe void FreeStorage(std.nr* self)
    {
        delete(*((void**)self));
    }

    internal static unsafe void Deallocate(std.nt* self, std.ns._Node* _Ptr, uint __unnamed001)
    {
        delete(_Ptr);
    }

    internal static unsafe void Deallocate(std.ve* self, std.vf._Node* _Ptr, uint __unnamed001)
    {
        delete(_Ptr);
    }

    internal static unsafe void Deallocate(std.vg* self, std.ut._Node* _Ptr, uint __unnamed001)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// A byte buffer is released here rather than a tree node, and the count is again ignored.
    /// </summary>
    internal static unsafe void Deallocate(std.fc* self, byte* _Ptr, uint __unnamed001)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// For this node type the colour byte is at 20 and the end marker at 21, leaving bytes 12 to 19
    /// for the value. EraseSubtree(std.hf*) reads only the first 4 of those bytes, as a pointer.
    /// </summary>
    internal static unsafe sbyte* NodeColor(std.je._Node* _Pnode)
    {
        return (sbyte*)((byte*)_Pnode + 20);
    }

    /// <summary>
    /// The value fills bytes 12 to 43, 32 in all, before the colour byte at 44 and the end marker
    /// at 45.
    /// </summary>
    internal static unsafe sbyte* NodeColor(std.vf._Node* _Pnode)
    {
        return (sbyte*)((byte*)_Pnode + 44);
    }

    internal static unsafe sbyte* NodeIsNil(std.vf._Node* _Pnode)
    {
        return (sbyte*)((byte*)_Pnode + 45);
    }

    internal static unsafe std.vf._Node** NodeLeft(std.vf._Node* _Pnode)
    {
        return (std.vf._Node**)_Pnode;
    }

    internal static unsafe std.vf._Node** NodeParent(std.vf._Node* _Pnode)
    {
        return (std.vf._Node**)((std.vf._Node**)_Pnode + 1);
    }

    internal static unsafe std.vf._Node** NodeRight(std.vf._Node* _Pnode)
    {
        return (std.vf._Node**)((std.vf._Node**)_Pnode + 2);
    }

    /// <summary>
    /// Frees _Rootnode and every node below it, stopping at any node whose byte at 69 is nonzero;
    /// such an end node is neither cleaned up nor deleted. Example: a root A with left child B and
    /// right child C, both with only end children. The first pass recurses on C, which frees it,
    /// then moves to B and deletes A. The second pass frees B and reaches an end node.
    /// </summary>
    internal static unsafe void EraseSubtree(std.tp* self, std.ua._Node* _Rootnode)
    {
        // The update clause makes the saved left child the next node to free. As a result,
        // recursion depth grows only with right links, and left chains are walked by the loop.
        for (std.ua._Node* _Pnode = _Rootnode; *((sbyte*)_Pnode + 69) == 0; _Rootnode = _Pnode)
        {
            // The right child is read from pointer slot 2 while the node is still alive, because
            // the node is deleted later in the same pass.
            EraseSubtree(self, *((std.ua._Node**)_Pnode + 2));
            // The left link must be saved in _Pnode now, because _Rootnode is deleted at the end
            // of this pass.
            _Pnode = *((std.ua._Node**)_Pnode);
            // The value at byte 12 gets the same fhf call that AllocatorDestroy(std.hu*, std.ls*)
            // makes.
            std.ls* _Pds = (std.ls*)((byte*)_Rootnode + 12);
            fhf((std.mf*)_Pds);
            delete(_Rootnode);
        }
    }

    /// <summary>
    /// Same traversal as EraseSubtree(std.tp*), with the end marker byte at offset 21. Each node holds a pointer to
    /// shared Jid data rather than the data itself.
    /// </summary>
    internal static unsafe void EraseSubtree(std.hf* self, std.je._Node* _Rootnode)
    {
        for (std.je._Node* _Pnode = _Rootnode; *((sbyte*)_Pnode + 21) == 0; _Rootnode = _Pnode)
        {
            EraseSubtree(self, *((std.je._Node**)_Pnode + 2));
            _Pnode = *((std.je._Node**)_Pnode);
            // Only the address stored at byte 12 is read, so the data it points to can outlive
            // this node while its count stays above zero.
            buzz.Jid.Data* _Val = *((buzz.Jid.Data**)((byte*)_Rootnode + 12));
            if (_Val != null)
            {
                // Example: a count of 2 drops to 1 and the data is kept; a count of 1 drops to 0,
                // and esw runs on the data before it is deleted.
                int* _RefCount = (int*)((byte*)_Val + 84);
                *_RefCount = *_RefCount - 1;
                if (*_RefCount == 0)
                {
                    esw(_Val);
                    delete(_Val);
                }
            }
            // The node itself is deleted whether or not the data it pointed to was freed.
            delete(_Rootnode);
        }
    }

    /// <summary>
    /// Same traversal as EraseSubtree(std.tp*), with the end marker byte at offset 45. Each value is reset in place
    /// as in AllocatorDestroy(std.up*) before its node is freed.
    /// </summary>
    internal static unsafe void EraseSubtree(std.tv* self, std.vf._Node* _Rootnode)
    {
        for (std.vf._Node* _Pnode = _Rootnode; *((sbyte*)_Pnode + 45) == 0; _Rootnode = _Pnode)
        {
            EraseSubtree(self, *((std.vf._Node**)_Pnode + 2));
            _Pnode = *((std.vf._Node**)_Pnode);
            std.vi* _Val = (std.vi*)((byte*)_Rootnode + 12);
            // Example: 15 at byte 20 leaves the address at byte 0 alone, while 31 deletes it.
            // Either way the fields are then set to 15, 0 and 0 before the node goes.
            uint* _Res = (uint*)((byte*)_Val + 20);
            if (16u <= *_Res)
                delete(*((void**)_Val));
            *_Res = 15;
            *((int*)((byte*)_Val + 16)) = 0;
            *((sbyte*)_Val) = 0;
            delete(_Rootnode);
        }
    }

    /// <summary>
    /// Same slot arithmetic as RootNode(std.tt*): the address read from self + 4, plus 4.
    /// </summary>
    internal static unsafe std.vf._Node** RootNode(std.tv* self)
    {
        return (std.vf._Node**)(*((uint*)((uint)self + 4)) + 4);
    }

    /// <summary>
    /// Slot 3 is byte 12, the same place EraseSubtree(std.tv*) reads the value from.
    /// </summary>
    internal static unsafe std.vi* NodeValue(std.vf._Node* _Pnode)
    {
        return (std.vi*)((std.vf._Node**)_Pnode + 3);
    }

    /// <summary>
    /// Returns its argument unchanged; nothing is copied, and every ForwardValue overload does the
    /// same.
    /// </summary>
    internal static unsafe std.ls* ForwardValue(std.ls* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Only calls fhf on the value; _Alval is not used and no delete is made here.
    /// </summary>
    internal static unsafe void AllocatorDestroy(std.hu* _Alval, std.ls* _Pdest)
    {
        fhf((std.mf*)_Pdest);
    }

    internal static unsafe std.tw* ForwardValue(std.tw* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// The key is the part of the value that starts at byte 0, so no offset is added.
    /// AllocatorConstruct(std.hu*) also reads a second part 28 bytes in.
    /// </summary>
    internal static unsafe std.@string* KeyOf(std.ls* _Val)
    {
        return (std.@string*)_Val;
    }

    internal static unsafe std.@string* KeyOf(std.tw* _Val)
    {
        return (std.@string*)_Val;
    }

    /// <summary>
    /// Copies the bytes from _First up to but not including _Last to _Ptr, and returns the address
    /// just past the copy; memmove keeps this correct when the two ranges overlap. Example: a
    /// 5-byte range returns _Ptr + 5, and an empty range copies nothing and returns _Ptr. self is
    /// not used.
    /// </summary>
    internal static unsafe byte* fqo(std.eh* self, byte* _First, byte* _Last, byte* _Ptr)
    {
        uint _Count = (uint)(_Last - _First);
        return (byte*)memmove(_Ptr, _First, _Count) + _Count;
    }

    internal static unsafe std.hm* ForwardValue(std.hm* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Drops one reference to the Jid data held at _Pdest, with the same count-at-84 rule as EraseSubtree(std.hf*). A
    /// null pointer is a no-op. The pointer slot itself is left unchanged.
    /// </summary>
    internal static unsafe void AllocatorDestroy(std.ud* _Alval, std.hm* _Pdest)
    {
        buzz.Jid.Data* _Val = *((buzz.Jid.Data**)_Pdest);
        if (_Val != null)
        {
            // Example: with three holders the count is 3, this call leaves 2, and the data is
            // kept.
            int* _RefCount = (int*)((byte*)_Val + 84);
            *_RefCount = *_RefCount - 1;
            if (*_RefCount == 0)
            {
                esw(_Val);
                delete(_Val);
            }
        }
    }

    internal static unsafe std.vi* ForwardValue(std.vi* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Resets the value in place with the same rule as in EraseSubtree(std.tv*). The buffer is deleted only when the
    /// value at offset 20 is 16 or more. _Alval is not used.
    /// </summary>
    internal static unsafe void AllocatorDestroy(std.up* _Alval, std.vi* _Pdest)
    {
        // Writing 15 at byte 20 at the end means a second call on the same value fails the
        // 16-or-more test, so the old address is never deleted twice.
        uint* _Res = (uint*)((byte*)_Pdest + 20);
        if (16u <= *_Res)
            delete(*((void**)_Pdest));
        *_Res = 15;
        *((int*)((byte*)_Pdest + 16)) = 0;
        *((sbyte*)_Pdest) = 0;
    }

    /// <summary>
    /// Moves the address read at self + 4 forward by 84 bytes, but keeps null as null instead of
    /// turning it into address 84. Example: 2000 gives 2084.
    /// </summary>
    internal static unsafe sigslot.bj* GetDest(sigslot.vu* self)
    {
        byte* _Ptr = *((byte**)((uint)self + 4));
        return (sigslot.bj*)(_Ptr == null ? null : _Ptr + 84);
    }

    /// <summary>
    /// Returns the address at self + 4 as it is, with no offset added and no null check; each
    /// GetDest below without the conditional behaves the same way.
    /// </summary>
    internal static unsafe sigslot.bj* GetDest(sigslot.vv* self)
    {
         return *((sigslot.bj**)((uint)self + 4)); 
        }

    internal static unsafe sigslot.bj* GetDest(sigslot.vw* self)
    {
         return *((sigslot.bj**)((uint)self + 4)); 
        }

    internal static unsafe sigslot.bj* GetDest(sigslot.vx* self)
    {
         return *((sigslot.bj**)((uint)self + 4)); 
        }

    internal static unsafe sigslot.bj* GetDest(sigslot.vy* self)
    {
         return *((sigslot.bj**)((uint)self + 4)); 
        }

    internal static unsafe sigslot.bj* GetDest(sigslot.vz* self)
    {
         return *((sigslot.bj**)((uint)self + 4)); 
        }

    internal static unsafe sigslot.bj* GetDest(sigslot.wa* self)
    {
         return *((sigslot.bj**)((uint)self + 4)); 
        }

    internal static unsafe sigslot.bj* GetDest(sigslot.wb* self)
    {
         return *((sigslot.bj**)((uint)self + 4)); 
        }

    internal static unsafe sigslot.bj* GetDest(sigslot.wc* self)
    {
         return *((sigslot.bj**)((uint)self + 4)); 
        }

    internal static unsafe sigslot.bj* GetDest(sigslot.we* self)
    {
         return *((sigslot.bj**)((uint)self + 4)); 
        }

    internal static unsafe sigslot.bj* GetDest(sigslot.wf* self)
    {
         return *((sigslot.bj**)((uint)self + 4)); 
        }

    /// <summary>
    /// Same null rule as GetDest(sigslot.vu*), but with an offset of 4.
    /// </summary>
    internal static unsafe sigslot.bj* GetDest(sigslot.wg* self)
    {
        // Example: 2000 gives 2004, and null stays null.
        byte* _Ptr = *((byte**)((uint)self + 4));
        return (sigslot.bj*)(_Ptr == null ? null : _Ptr + 4);
    }

    internal static unsafe sigslot.bj* GetDest(sigslot.wi* self)
    {
         return *((sigslot.bj**)((uint)self + 4)); 
        }

    internal static unsafe sigslot.bj* GetDest(sigslot.wj* self)
    {
         return *((sigslot.bj**)((uint)self + 4)); 
        }

    internal static unsafe sigslot.bj* GetDest(sigslot.wk* self)
    {
         return *((sigslot.bj**)((uint)self + 4)); 
        }

    internal static unsafe sigslot.bj* GetDest(sigslot.wl* self)
    {
         return *((sigslot.bj**)((uint)self + 4)); 
        }

    internal static unsafe sigslot.bj* GetDest(sigslot.wm* self)
    {
         return *((sigslot.bj**)((uint)self + 4)); 
        }

    internal static unsafe sigslot.bj* GetDest(sigslot.wn* self)
    {
         return *((sigslot.bj**)((uint)self + 4)); 
        }

    internal static unsafe sigslot.bj* GetDest(sigslot.wo* self)
    {
        return *((sigslot.bj**)((uint)self + 4));
    }

    internal static unsafe sigslot.bj* GetDest(sigslot.wp* self)
    {
        return *((sigslot.bj**)((uint)self + 4));
    }

    /// <summary>
    /// Runs fwf on self viewed as std.ur and returns the same pointer.
    /// </summary>
    internal static unsafe std.sj* fvn(std.sj* self)
    {
        fwf((std.ur*)self);
        return self;
    }

    /// <summary>
    /// Runs fwg on self viewed as std.uu and returns the same pointer.
    /// </summary>
    internal static unsafe std.ss* fvo(std.ss* self)
    {
        fwg((std.uu*)self);
        return self;
    }

    /// <summary>
    /// Copies one pointer from _Src into the slot at _Pdest, so the object it points to is shared,
    /// not duplicated. A null _Pdest makes the call a no-op, and otherwise _Src is always read.
    /// _Alval is unused, and every pointer-typed AllocatorConstruct and AllocatorConstructCopy here
    /// follows this rule.
    /// </summary>
    internal static unsafe void AllocatorConstruct(std.dx* _Alval, sigslot.dr** _Pdest, sigslot.dr** _Src)
    {
        if (_Pdest != null)
            *((sigslot.dr**)_Pdest) = *((sigslot.dr**)_Src);
    }

    internal static unsafe void AllocatorConstruct(std.lt* _Alval, sigslot.ho** _Pdest, sigslot.ho** _Src)
    {
        if (_Pdest != null)
            *((sigslot.ho**)_Pdest) = *((sigslot.ho**)_Src);
    }

    internal static unsafe void AllocatorConstruct(std.lu* _Alval, sigslot.hr** _Pdest, sigslot.hr** _Src)
    {
        if (_Pdest != null)
            *((sigslot.hr**)_Pdest) = *((sigslot.hr**)_Src);
    }

    internal static unsafe void AllocatorConstruct(std.lv* _Alval, sigslot.hw** _Pdest, sigslot.hw** _Src)
    {
        if (_Pdest != null)
            *((sigslot.hw**)_Pdest) = *((sigslot.hw**)_Src);
    }

    internal static unsafe void AllocatorConstruct(std.lw* _Alval, sigslot.hz** _Pdest, sigslot.hz** _Src)
    {
        if (_Pdest != null)
            *((sigslot.hz**)_Pdest) = *((sigslot.hz**)_Src);
    }

    internal static unsafe void AllocatorConstruct(std.lx* _Alval, sigslot.ic** _Pdest, sigslot.ic** _Src)
    {
        if (_Pdest != null)
            *((sigslot.ic**)_Pdest) = *((sigslot.ic**)_Src);
    }

    internal static unsafe void AllocatorConstruct(std.ly* _Alval, sigslot.ih** _Pdest, sigslot.ih** _Src)
    {
        if (_Pdest != null)
            *((sigslot.ih**)_Pdest) = *((sigslot.ih**)_Src);
    }

    internal static unsafe void AllocatorConstruct(std.lz* _Alval, sigslot.ik** _Pdest, sigslot.ik** _Src)
    {
        if (_Pdest != null)
            *((sigslot.ik**)_Pdest) = *((sigslot.ik**)_Src);
    }

    internal static unsafe void AllocatorConstruct(std.fd* _Alval, sigslot.er** _Pdest, sigslot.er** _Src)
    {
        if (_Pdest != null)
            *((sigslot.er**)_Pdest) = *((sigslot.er**)_Src);
    }

    internal static unsafe void AllocatorConstruct(std.fe* _Alval, sigslot.eu** _Pdest, sigslot.eu** _Src)
    {
        if (_Pdest != null)
            *((sigslot.eu**)_Pdest) = *((sigslot.eu**)_Src);
    }

    internal static unsafe void AllocatorConstruct(std.md* _Alval, sigslot.iy** _Pdest, sigslot.iy** _Src)
    {
        if (_Pdest != null)
            *((sigslot.iy**)_Pdest) = *((sigslot.iy**)_Src);
    }

    internal static unsafe void AllocatorConstruct(std.wt* _Alval, sigslot.uf** _Pdest, sigslot.uf** _Src)
    {
        if (_Pdest != null)
            *((sigslot.uf**)_Pdest) = *((sigslot.uf**)_Src);
    }

    internal static unsafe void AllocatorConstruct(std.ok* _Alval, sigslot.of** _Pdest, sigslot.of** _Src)
    {
        if (_Pdest != null)
            *((sigslot.of**)_Pdest) = *((sigslot.of**)_Src);
    }

    internal static unsafe void AllocatorConstruct(std.lo* _Alval, sigslot.jh** _Pdest, sigslot.jh** _Src)
    {
        if (_Pdest != null)
            *((sigslot.jh**)_Pdest) = *((sigslot.jh**)_Src);
    }

    internal static unsafe void AllocatorConstruct(std.pn* _Alval, sigslot.pc** _Pdest, sigslot.pc** _Src)
    {
        if (_Pdest != null)
            *((sigslot.pc**)_Pdest) = *((sigslot.pc**)_Src);
    }

    internal static unsafe void AllocatorConstruct(std.nu* _Alval, sigslot.np** _Pdest, sigslot.np** _Src)
    {
        if (_Pdest != null)
            *((sigslot.np**)_Pdest) = *((sigslot.np**)_Src);
    }

    /// <summary>
    /// When _Pdest is non-null, fye receives _Pdest and two addresses inside _Src: its start, which
    /// KeyOf(std.ls*) treats as the key, and the part 28 bytes in.
    /// </summary>
    internal static unsafe void AllocatorConstruct(std.hu* _Alval, std.ls* _Pdest, std.ls* _Src)
    {
        if (_Pdest != null)
        {
            fye((std.mf*)_Pdest, (std.@string*)_Src, (std.@string*)((byte*)_Src + 28));
        }
    }

    /// <summary>
    /// When _Pdest is non-null, fyd receives both pointers unchanged.
    /// </summary>
    internal static unsafe void AllocatorConstruct(std.ul* _Alval, std.tw* _Pdest, std.tw* _Src)
    {
        if (_Pdest != null)
        {
            fyd(_Pdest, _Src);
        }
    }

    /// <summary>
    /// The body is the same as AllocatorConstruct(std.md*), so the Construct and ConstructCopy
    /// names behave identically here.
    /// </summary>
    internal static unsafe void AllocatorConstructCopy(std.md* _Alval, sigslot.iy** _Pdest, sigslot.iy** _Src)
    {
        if (_Pdest != null)
            *((sigslot.iy**)_Pdest) = *((sigslot.iy**)_Src);
    }

    internal static unsafe void AllocatorConstructCopy(std.me* _Alval, sigslot.jb** _Pdest, sigslot.jb** _Src)
    {
        if (_Pdest != null)
            *((sigslot.jb**)_Pdest) = *((sigslot.jb**)_Src);
    }

    internal static unsafe void AllocatorConstruct(std.vh* _Alval, sigslot.uj** _Pdest, sigslot.uj** _Src)
    {
        if (_Pdest != null)
            *((sigslot.uj**)_Pdest) = *((sigslot.uj**)_Src);
    }

    internal static unsafe void AllocatorConstructCopy(std.ok* _Alval, sigslot.of** _Pdest, sigslot.of** _Src)
    {
        if (_Pdest != null)
            *((sigslot.of**)_Pdest) = *((sigslot.of**)_Src);
    }

    internal static unsafe void AllocatorConstructCopy(std.lo* _Alval, sigslot.jh** _Pdest, sigslot.jh** _Src)
    {
        if (_Pdest != null)
            *((sigslot.jh**)_Pdest) = *((sigslot.jh**)_Src);
    }

    internal static unsafe void AllocatorConstruct(std.lp* _Alval, sigslot.jk** _Pdest, sigslot.jk** _Src)
    {
        if (_Pdest != null)
            *((sigslot.jk**)_Pdest) = *((sigslot.jk**)_Src);
    }

    internal static unsafe void AllocatorConstruct(std.lq* _Alval, sigslot.jn** _Pdest, sigslot.jn** _Src)
    {
        if (_Pdest != null)
            *((sigslot.jn**)_Pdest) = *((sigslot.jn**)_Src);
    }

    internal static unsafe void AllocatorConstruct(std.lr* _Alval, sigslot.jq** _Pdest, sigslot.jq** _Src)
    {
        if (_Pdest != null)
            *((sigslot.jq**)_Pdest) = *((sigslot.jq**)_Src);
    }

    internal static unsafe void AllocatorConstructCopy(std.pn* _Alval, sigslot.pc** _Pdest, sigslot.pc** _Src)
    {
        if (_Pdest != null)
            *((sigslot.pc**)_Pdest) = *((sigslot.pc**)_Src);
    }

    internal static unsafe void AllocatorConstruct(std.po* _Alval, sigslot.pf** _Pdest, sigslot.pf** _Src)
    {
        if (_Pdest != null)
            *((sigslot.pf**)_Pdest) = *((sigslot.pf**)_Src);
    }

    internal static unsafe void AllocatorConstruct(std.bo* _Alval, sigslot.bs** _Pdest, sigslot.bs** _Src)
    {
        if (_Pdest != null)
            *((sigslot.bs**)_Pdest) = *((sigslot.bs**)_Src);
    }

    /// <summary>
    /// All accessors below read and write one shared settings block through globalSetting, at fixed byte
    /// offsets. Nothing here synchronises access, and globalSetting must be non-null before any of them is
    /// used.
    /// </summary>
    internal unsafe static FenreraGlobalSetting* GetGlobalSetting()
    {
        // Returns the raw pointer itself, so any write through it is seen by every accessor below.
        return globalSetting;
    }

    /// <summary>
    /// Reads the int at byte 12 and casts it to the role enum, without checking that it matches a
    /// named value.
    /// </summary>
    internal unsafe static FenreraAppRole GetAppRole()
    {
        return (FenreraAppRole)(*((int*)((byte*)globalSetting + 12)));
    }

    /// <summary>
    /// Stores 1 or 0 as a 4-byte int at byte 2112, the first of five such ints at 2112, 2116, 2120,
    /// 2124 and 2128.
    /// </summary>
    internal unsafe static void fzf([MarshalAs(UnmanagedType.U1)] bool enabled)
    {
        *((int*)((byte*)globalSetting + 2112)) = enabled ? 1 : 0;
    }

    /// <summary>
    /// Unlike the int flags, this setting is a single byte at 1330, written as a bool.
    /// </summary>
    internal unsafe static void SetAccountLinked([MarshalAs(UnmanagedType.U1)] bool enabled)
    {
        *((bool*)((byte*)globalSetting + 1330)) = enabled;
    }

    /// <summary>
    /// Any nonzero byte counts as true, so a byte that other code sets to 2 still reads as linked.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool GetAccountLinked()
    {
        return *((byte*)globalSetting + 1330) != 0;
    }

    /// <summary>
    /// Pairs with fzl: both use the int at 2120.
    /// </summary>
    internal unsafe static void fzk([MarshalAs(UnmanagedType.U1)] bool enabled)
    {
        *((int*)((byte*)globalSetting + 2120)) = enabled ? 1 : 0;
    }

    /// <summary>
    /// Only 0 reads as false; any other stored int reads as true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool fzl()
    {
        return *((int*)((byte*)globalSetting + 2120)) != 0;
    }

    /// <summary>
    /// Writes the int at 2116, which sits between the fzf and fzk flags.
    /// </summary>
    internal unsafe static void SetAutoLoginAtAppStart([MarshalAs(UnmanagedType.U1)] bool enabled)
    {
        *((int*)((byte*)globalSetting + 2116)) = enabled ? 1 : 0;
    }

    /// <summary>
    /// A stored 5 reads as true, just as 1 does; only 0 is false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool GetAutoLoginAtAppStart()
    {
        return *((int*)((byte*)globalSetting + 2116)) != 0;
    }

    /// <summary>
    /// Writes the int at 2124 as 1 or 0.
    /// </summary>
    internal unsafe static void SetAllowFriendAccess([MarshalAs(UnmanagedType.U1)] bool enabled)
    {
        *((int*)((byte*)globalSetting + 2124)) = enabled ? 1 : 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool GetAllowFriendAccess()
    {
        return *((int*)((byte*)globalSetting + 2124)) != 0;
    }

    /// <summary>
    /// Stores the number exactly as given; zero and negative values are not rejected here.
    /// </summary>
    internal unsafe static void SetMaxConcurrentStreams(int num)
    {
        *((int*)((byte*)globalSetting + 2128)) = num;
    }

    /// <summary>
    /// Returns whatever int was last stored at 2128, with no default applied here.
    /// </summary>
    internal unsafe static int GetMaxConcurrentStreams()
    {
        return *((int*)((byte*)globalSetting + 2128));
    }

    /// <summary>
    /// Returns a pointer into the global block itself. Writes through it change the setting
    /// directly, and the pointer stays valid only as long as globalSetting does.
    /// </summary>
    internal unsafe static sbyte* GetAccountName()
    {
        // The text starts at byte 297, and no length comes back with the pointer.
        return (sbyte*)((byte*)globalSetting + 297);
    }

    /// <summary>
    /// Same as GetAccountName, at offset 427. The gap between the two offsets, 427 - 297 = 130 bytes, bounds
    /// the first field.
    /// </summary>
    internal unsafe static sbyte* GetDisplayName()
    {
        return (sbyte*)((byte*)globalSetting + 427);
    }
}
