/*
 * Unsafe helpers that read and write native structures by fixed int and byte offsets, then hand
 * off to unshown native routines or to managed UI objects. Image helpers treat ints 0 to 3 of a
 * header as four sizes and int 5 as the data pointer. JSON reader and value helpers rely on a
 * string layout whose capacity field at int 5 decides whether text is inline or on the heap. Tree
 * and iterator accessors read links at fixed node offsets. Client forwarders go through the
 * pointer in slot 25, and GCHandle helpers link native roots to managed objects, so Construct and
 * Destroy pairs must be called in matching order.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using fenrera;
using std;
using sigslot;
using buzz;
using cricket;
using TagLib.ID3v2;
using cimg_library;
using Json;

internal partial class Module1
{
	/// <summary>
	/// Treats ints 0 to 3 of each header as sizes and int 5 as a float buffer spanning their
	/// product times 4 bytes, then reports whether the two half-open byte ranges intersect.
	/// Example: self at 1000 with sizes 2,1,1,1 ends at 1008, and img at 1004 gives 1008 &gt; 1004
	/// and 1000 &lt; img's end, so true. Buffers that only touch, such as self ending at 1004 and
	/// img starting there, give false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsOverlapped(zm* self, zm* img)
	{
		uint selfData = (uint)((int*)self)[5];
		uint imgData = (uint)((int*)img)[5];
		return (uint)(((int*)self)[3] * ((int*)self)[2] * ((int*)self)[1] * ((int*)self)[0] * 4 + (int)selfData) > imgData && selfData < (uint)(((int*)img)[3] * ((int*)img)[2] * ((int*)img)[1] * ((int*)img)[0] * 4 + (int)imgData);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsSameXYZC(zm* self, zm* img)
	{
		return IsSameXYZC(self, (uint)((int*)img)[0], (uint)((int*)img)[1], (uint)((int*)img)[2], (uint)((int*)img)[3]);
	}

	internal unsafe static zm* AssignFrom(zm* self, zm* img, [MarshalAs(UnmanagedType.U1)] bool is_shared)
	{
		return gmi(self, (float*)((int*)img)[5], (uint)((int*)img)[0], (uint)((int*)img)[1], (uint)((int*)img)[2], (uint)((int*)img)[3], is_shared);
	}

	/// <summary>
	/// Equal only when all four leading ints match the given sizes in order, so sizes 3,2,1,1 and
	/// 2,3,1,1 are not the same even though they hold the same number of values.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsSameXYZC(zm* self, uint size_x, uint size_y, uint size_z, uint size_c)
	{
		return ((int*)self)[0] == (int)size_x && ((int*)self)[1] == (int)size_y && ((int*)self)[2] == (int)size_z && ((int*)self)[3] == (int)size_c;
	}

	internal unsafe static aab* AssignList(aab* self, aab* list)
	{
		return gss(self, list, false);
	}

	/// <summary>
	/// Sizing through gmi comes before filling through gle, so the fill covers the new extent
	/// rather than the old one.
	/// </summary>
	internal unsafe static zm* AssignFilled(zm* self, uint size_x, uint size_y, uint size_z, uint size_c, float value)
	{
		return gle(gmi(self, size_x, size_y, size_z, size_c), value);
	}

	internal unsafe static zi* Construct(zi* self)
	{
		gta((aar*)self);
		return self;
	}

	/// <summary>
	/// Windowed kernel that is zero on and outside plus or minus 2, so the callers only ever see
	/// weights from the open interval.
	/// </summary>
	internal static float Lanczos2(float x)
	{
		if (x <= -2f || x >= 2f)
		{
			return 0f;
		}
		float angle = x * (float)Math.PI;
		float halfAngle = angle * 0.5f;
		// This test comes after the angle math but before the division, because at x = 0 both
		// halfAngle and angle are 0 and the quotient would be 0/0.
		if (x == 0f)
		{
			return 1f;
		}
		float value = (float)Math.Sin(angle);
		// Computes sin(pi x) times sin(pi x / 2) over (pi x / 2) times pi x. Example: x = 0.5
		// gives 1 * 0.7071 / (0.7854 * 1.5708), about 0.573, and x = 1 gives about 0 because
		// sin(pi) vanishes.
		return (float)((double)(float)Math.Sin(halfAngle) * (double)value / ((double)halfAngle * (double)angle));
	}

	internal unsafe static aab* AssignList(aab* self, uint n, uint width, uint height, uint depth, uint spectrum)
	{
		((int*)self)[0] = 0;
		((int*)self)[1] = 0;
		((int*)self)[2] = 0;
		// After this call the loop reads the element count from int 0 and the element block from
		// int 2, so both must reflect n once gss returns; the three ints are zeroed first so it
		// starts from an empty header.
		gss(self, n);
		int index = 0;
		if (index < ((int*)self)[0])
		{
			int offset = 0;
			do
			{
				gmi((zm*)(((int*)self)[2] + offset), width, height, depth, spectrum);
				index++;
				// Elements are 24 bytes apart, the six ints whose slots 0 to 5 the image helpers
				// read. With n = 3 the offsets visited are 0, 24 and 48.
				offset += 24;
			}
			while (index < ((int*)self)[0]);
		}
		return self;
	}

	/// <summary>
	/// Returns the block pointer at int 2, the same base that AssignList walks, typed as its first
	/// element.
	/// </summary>
	internal unsafe static zm* GetListData(aab* self)
	{
		return (zm*)((int*)self)[2];
	}

	/// <summary>
	/// Resizes the byte image through giq and converts each source float into one byte. Otherwise
	/// it releases the buffer and leaves an empty header.
	/// </summary>
	internal unsafe static zl* AssignValues(zl* self, float* values, uint size_x, uint size_y, uint size_z, uint size_c)
	{
		if (values != null && size_x * size_y * size_z * size_c != 0)
		{
			giq(self, size_x, size_y, size_z, size_c);
			int data = ((int*)self)[5];
			byte* target = (byte*)data;
			// The end is data plus the plain product of the four sizes with no factor of 4, since
			// this image holds one byte per value, matching the byte-sized span used by the zl
			// IsOverlapped below.
			byte* end = (byte*)(((int*)self)[3] * ((int*)self)[2] * ((int*)self)[1] * ((int*)self)[0] + data);
			float* source = values;
			while (target < end)
			{
				*(sbyte*)target = (sbyte)((int)(uint)(double)(*source) & 0xFF);
				source++;
				target++;
			}
			return self;
		}
		// A null values pointer or any zero size lands here. The buffer is freed only when byte 16
		// is zero; then the sizes, byte 16 and the data pointer are all cleared.
		if (*((byte*)self + 16) == 0)
		{
			free((void*)((int*)self)[5]);
		}
		((int*)self)[3] = 0;
		((int*)self)[2] = 0;
		((int*)self)[1] = 0;
		((int*)self)[0] = 0;
		*((sbyte*)self + 16) = 0;
		((int*)self)[5] = 0;
		return self;
	}

	internal unsafe static void InsertRange(aak* self, zj _Where, zj _First, zj _Last)
	{
		gtv(self, _Where, _First, _Last, new forward_iterator_tag());
	}

	/// <summary>
	/// x counts floats across all dimensions at once, so x = 3 lands 12 bytes past the data start.
	/// </summary>
	internal unsafe static float* DataAt(zm* self, uint x)
	{
		return (float*)((int)(x * 4u) + ((int*)self)[5]);
	}

	internal unsafe static zl* DrawImage(zl* self, int x0, int y0, zm* sprite, zm* mask, float opacity, float mask_max_value)
	{
		return gtr(self, x0, y0, 0, 0, sprite, mask, opacity, mask_max_value);
	}

	internal unsafe static zl* DrawImage(zl* self, int x0, int y0, zm* sprite, float opacity)
	{
		return gts(self, x0, y0, 0, 0, sprite, opacity);
	}

	/// <summary>
	/// Copy-constructs *_Src into _Pdest through gua, and a null destination does nothing. The flag
	/// turns true once either branch completes, so the finally block deletes the target only when
	/// gua throws.
	/// </summary>
	internal unsafe static void AllocatorConstruct(aav* _Alval, aam* _Pdest, aam* _Src)
	{
		aam* target = _Pdest;
		bool constructed = false;
		try
		{
			if (_Pdest == null)
			{
				constructed = true;
			}
			else
			{
				gua(_Pdest, _Src);
				constructed = true;
			}
		}
		finally
		{
			if (!constructed)
			{
				delete(target, _Pdest);
			}
		}
	}

	/// <summary>
	/// Byte address of a value, with width read from int 0 and the plane and volume strides wh and
	/// whd supplied by the caller. Example: width 10, wh 50 and whd 100 put (x 3, y 2, z 1, c 0) at
	/// 10*2 + 50 + 3 = 73 bytes past the data.
	/// </summary>
	internal unsafe static byte* DataAt(zl* self, uint x, uint y, uint z, uint c, uint wh, uint whd)
	{
		return (byte*)(((int*)self)[0] * (int)y + (int)(z * wh) + (int)(c * whd) + ((int*)self)[5] + (int)x);
	}

	/// <summary>
	/// Same guard pattern as the aam overload, but the copy is one pointer-sized int from _Src to
	/// _Pdest. The ma, mb, mc, me and yg overloads below repeat it for their element types.
	/// </summary>
	internal unsafe static void AllocatorConstruct(aas* _Alval, Frame** _Pdest, Frame** _Src)
	{
		Frame** target = _Pdest;
		Frame** place = _Pdest;
		bool constructed = false;
		try
		{
			if (_Pdest == null)
			{
				constructed = true;
			}
			else
			{
				*(int*)_Pdest = *(int*)_Src;
				constructed = true;
			}
		}
		finally
		{
			if (!constructed)
			{
				delete(target, place);
			}
		}
	}

	/// <summary>
	/// Mixes widths: self's span is the plain product of its sizes in bytes, img's is that product
	/// times 4, and the same half-open intersection test follows.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsOverlapped(zl* self, zm* img)
	{
		uint selfData = (uint)((int*)self)[5];
		uint imgData = (uint)((int*)img)[5];
		return (uint)(((int*)self)[3] * ((int*)self)[2] * ((int*)self)[1] * ((int*)self)[0] + (int)selfData) > imgData && selfData < (uint)(((int*)img)[3] * ((int*)img)[2] * ((int*)img)[1] * ((int*)img)[0] * 4 + (int)imgData);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsSameXYZC(zl* self, zm* img)
	{
		return gqb(self, (uint)((int*)img)[0], (uint)((int*)img)[1], (uint)((int*)img)[2], (uint)((int*)img)[3]);
	}

	/// <summary>
	/// Builds this byte image from img's float buffer and four sizes through gte, passing is_shared
	/// through unchanged.
	/// </summary>
	internal unsafe static zl* AssignFrom(zl* self, zm* img, [MarshalAs(UnmanagedType.U1)] bool is_shared)
	{
		return gte(self, (float*)((int*)img)[5], (uint)((int*)img)[0], (uint)((int*)img)[1], (uint)((int*)img)[2], (uint)((int*)img)[3], is_shared);
	}

	/// <summary>
	/// Scans the half-open range for LF or CR; an empty range (begin at or past end) returns false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ContainsNewline(sbyte* begin, sbyte* end)
	{
		while (begin < end)
		{
			sbyte current = *begin;
			if (current == 10 || current == 13)
			{
				return true;
			}
			begin++;
		}
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool Parse(Reader* self, @string* document, Value* root, [MarshalAs(UnmanagedType.U1)] bool collectComments)
	{
		// The document is first copied into the string held at byte 48 of the reader, so the
		// pointers passed to guj point into the reader's own storage and not into the caller's
		// string.
		@string* documentCopy = (@string*)((byte*)self + 48);
		AssignString(documentCopy, document, 0u, uint.MaxValue);
		// Small-buffer rule shared by the string helpers here: a capacity at int 5 of 16 or more
		// means int 0 holds a heap pointer; otherwise the characters sit inline at the start of
		// the string.
		sbyte* begin = (16u <= (uint)((int*)documentCopy)[5]) ? (sbyte*)((int*)documentCopy)[0] : (sbyte*)documentCopy;
		// Int 16 of the reader is byte 64, which is byte 16 of the copy at 48, its size field, so
		// the parsed range is exactly the copied text.
		uint length = (uint)((int*)self)[16];
		return guj(self, begin, begin + (int)length, root, collectComments);
	}

	/// <summary>
	/// Sets the message string at byte 12 to empty inline form: capacity 15, size 0, and a zero
	/// first byte, the same state DestroyErrorInfo leaves behind.
	/// </summary>
	internal unsafe static Reader.ErrorInfo* ConstructErrorInfo(Reader.ErrorInfo* self)
	{
		@string* message = (@string*)((byte*)self + 12);
		((int*)message)[5] = 15;
		((int*)message)[4] = 0;
		*(sbyte*)message = 0;
		return self;
	}

	/// <summary>
	/// Frees the message's heap buffer only when its capacity shows it left the inline buffer, then
	/// resets it to empty, so a second call finds capacity 15 and frees nothing.
	/// </summary>
	internal unsafe static void DestroyErrorInfo(Reader.ErrorInfo* self)
	{
		@string* message = (@string*)((byte*)self + 12);
		if (16u <= (uint)((int*)message)[5])
		{
			delete((void*)((int*)message)[0]);
		}
		((int*)message)[5] = 15;
		((int*)message)[4] = 0;
		*(sbyte*)message = 0;
	}

	/// <summary>
	/// Walks from the pointer in slot 19 toward location and stops at the pointer in slot 20,
	/// counting line breaks and remembering where the last line began; both results are 1-based.
	/// </summary>
	internal unsafe static void GetLocationLineAndColumn(Reader* self, sbyte* location, int* line, int* column)
	{
		sbyte* current = (sbyte*)((int*)self)[19];
		sbyte* lastLineStart = current;
		*line = 0;
		if (current < location)
		{
			while ((int)current != ((int*)self)[20])
			{
				sbyte c = *current;
				current++;
				// CR followed by LF counts as a single break, while a lone CR or a lone LF each
				// count as one.
				if (c == 13)
				{
					if (*current == 10)
					{
						current++;
					}
					lastLineStart = current;
					*line = *line + 1;
				}
				else if (c == 10)
				{
					lastLineStart = current;
					*line = *line + 1;
				}
				// Stopping once current reaches location keeps breaks at or after it out of the
				// count.
				if (current >= location)
				{
					break;
				}
			}
		}
		*column = (int)(location - lastLineStart + 1);
		*line = *line + 1;
	}

	internal unsafe static void DestroyIterator(acb* self)
	{
	}

	/// <summary>
	/// Zeroes the comment pointer so DestroyCommentInfo frees nothing for a value that never
	/// received a comment.
	/// </summary>
	internal unsafe static Value.CommentInfo* ConstructCommentInfo(Value.CommentInfo* self)
	{
		*(int*)self = 0;
		return self;
	}

	internal unsafe static void DestroyCommentInfo(Value.CommentInfo* self)
	{
		void* comment = *(void**)self;
		if (comment != null)
		{
			free(comment);
		}
	}

	/// <summary>
	/// Copies a key whose int 0 is a text pointer and whose int 1 acts as a policy when text is
	/// present or as a number when it is null.
	/// </summary>
	[SpecialName]
	internal unsafe static Value.CZString* CopyCZString(Value.CZString* self, Value.CZString* other)
	{
		sbyte* text;
		uint otherText = (uint)((int*)other)[0];
		// A nonzero int 1 with non-null text means the source owns its text, so the copy gets its
		// own duplicate from gvm; otherwise the pointer is shared.
		if (((int*)other)[1] != 0 && otherText != 0)
		{
			text = gvm(otherText, uint.MaxValue);
		}
		else
		{
			text = (sbyte*)((int*)other)[0];
		}
		*(int*)self = (int)text;
		uint index;
		// With text present int 1 is normalised to 0 or 1; with null text it is copied as it
		// stands.
		if (((int*)other)[0] != 0)
		{
			index = (uint)(int)(Value.CZString.DuplicationPolicy)((((int*)other)[1] != 0) ? 1 : 0);
		}
		else
		{
			index = (uint)((int*)other)[1];
		}
		((int*)self)[1] = (int)index;
		return self;
	}

	/// <summary>
	/// Frees only when int 1 equals 1, the value CopyCZString stores after duplicating, so sharing
	/// copies that carry 0 leave the text to its owner.
	/// </summary>
	internal unsafe static void DestroyCZString(Value.CZString* self)
	{
		void* text = *(void**)self;
		if ((text != null) && (((int*)self)[1] == 1))
		{
			free(text);
		}
	}

	/// <summary>
	/// Records the type in byte 8 and resets the union in the first 8 bytes to that type's zero;
	/// the pointer at int 3 is cleared for every type.
	/// </summary>
	internal unsafe static Value* ConstructValue(Value* self, Json.ValueType type)
	{
		((sbyte*)self)[8] = (sbyte)type;
		((int*)self)[2] &= -257;
		((int*)self)[3] = 0;
		switch (type)
		{
		case Json.ValueType.intValue:
		case Json.ValueType.uintValue:
			*(long*)self = 0L;
			break;
		case Json.ValueType.realValue:
			*(double*)self = 0.0;
			break;
		case Json.ValueType.stringValue:
			*(int*)self = 0;
			break;
		case Json.ValueType.booleanValue:
			*(sbyte*)self = 0;
			break;
		case Json.ValueType.arrayValue:
		case Json.ValueType.objectValue:
		{
			// Array and object values own a 16-byte block built by gwf. A null from @new stores a
			// null pointer, and if gwf throws the finally block deletes the raw block.
			acc* memory = (acc*)@new(16u);
			bool constructed = false;
			acc* map;
			try
			{
				if (memory != null)
				{
					map = gwf(memory);
					constructed = true;
				}
				else
				{
					map = null;
					constructed = true;
				}
			}
			finally
			{
				if (!constructed)
				{
					delete(memory);
				}
			}
			*(int*)self = (int)map;
			break;
		}
		}
		return self;
	}

	/// <summary>
	/// Shrinking erases everything from _Newsize onward; growing appends zero characters. Example:
	/// size 5 resized to 8 appends three zeros.
	/// </summary>
	internal unsafe static void ResizeString(@string* self, uint _Newsize)
	{
		uint size = (uint)((int*)self)[4];
		if (_Newsize <= size)
		{
			EraseString(self, _Newsize, uint.MaxValue);
		}
		else
		{
			AppendString(self, _Newsize - size, 0);
		}
	}

	/// <summary>
	/// Returns the pointer at int 1 as the end position; RootNode and RightmostNode read that same
	/// pointer as the head node, so end is the head itself.
	/// </summary>
	internal unsafe static abx* End(ace* self, abx* result)
	{
		*(int*)result = ((int*)self)[1];
		return result;
	}

	internal unsafe static abw* Increment(abw* self)
	{
		gxm((abz*)self);
		return self;
	}

	internal unsafe static abw* Decrement(abw* self)
	{
		gxn((abz*)self);
		return self;
	}

	/// <summary>
	/// Equal when the first ints, the node pointers that GetNode reads, are identical.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IteratorEquals(abw* self, abw* _Right)
	{
		return *(int*)self == *(int*)_Right;
	}

	/// <summary>
	/// Iterators here are three ints: a copy of the container's first int, a zero, and a position
	/// taken from int 3.
	/// </summary>
	internal unsafe static acb* Begin(acg* self, acb* result)
	{
		uint offset = (uint)((int*)self)[3];
		((int*)result)[1] = 0;
		((int*)result)[0] = *(int*)self;
		((int*)result)[2] = (int)offset;
		return result;
	}

	internal unsafe static acb* End(acg* self, acb* result)
	{
		// End position is int 3 plus int 4. Example: int 3 = 2 and int 4 = 5 give begin 2 and end
		// 7.
		uint offset = (uint)(((int*)self)[4] + ((int*)self)[3]);
		((int*)result)[1] = 0;
		((int*)result)[0] = *(int*)self;
		((int*)result)[2] = (int)offset;
		return result;
	}

	internal unsafe static void DestroyIterator(aci* self)
	{
	}

	/// <summary>
	/// Reads the head node's right link, offset 8 as in NodeRight, as the rightmost node.
	/// </summary>
	internal unsafe static ack._Node** RightmostNode(ace* self)
	{
		return (ack._Node**)(((int*)self)[1] + 8);
	}

	/// <summary>
	/// Reads the head node's parent link, offset 4 as in NodeParent, as the root.
	/// </summary>
	internal unsafe static ack._Node** RootNode(ace* self)
	{
		return (ack._Node**)(((int*)self)[1] + 4);
	}

	internal unsafe static void DeleteHead(acl* self)
	{
		delete((void*)((int*)self)[1]);
	}

	/// <summary>
	/// Node layout used by these accessors: left at 0, parent at 4, right at 8, key and value pair
	/// from 16, color byte at 40 and nil flag at 41.
	/// </summary>
	internal unsafe static sbyte* NodeColor(ack._Node* _Pnode)
	{
		return (sbyte*)((byte*)_Pnode + 40);
	}

	internal unsafe static sbyte* NodeIsNil(ack._Node* _Pnode)
	{
		return (sbyte*)((byte*)_Pnode + 41);
	}

	internal unsafe static Value.CZString* NodeKey(ack._Node* _Pnode)
	{
		return (Value.CZString*)((byte*)_Pnode + 16);
	}

	internal unsafe static ack._Node** NodeLeft(ack._Node* _Pnode)
	{
		return (ack._Node**)_Pnode;
	}

	internal unsafe static ack._Node** NodeParent(ack._Node* _Pnode)
	{
		return (ack._Node**)((byte*)_Pnode + 4);
	}

	internal unsafe static ack._Node** NodeRight(ack._Node* _Pnode)
	{
		return (ack._Node**)((byte*)_Pnode + 8);
	}

	/// <summary>
	/// Key and value share offset 16 because the key is the first member of the stored pair, which
	/// is also why KeyOf returns its argument recast.
	/// </summary>
	internal unsafe static acd* NodeValue(ack._Node* _Pnode)
	{
		return (acd*)((byte*)_Pnode + 16);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool KeyLess(aby* self, Value.CZString* _Left, Value.CZString* _Right)
	{
		return gvs(_Left, _Right);
	}

	/// <summary>
	/// The count argument is ignored; each node is freed on its own.
	/// </summary>
	internal unsafe static void Deallocate(acm* self, ack._Node* _Ptr, uint __unnamed001)
	{
		delete(_Ptr);
	}

	internal unsafe static ack._Node* GetNode(abz* self)
	{
		return (ack._Node*)*(int*)self;
	}

	/// <summary>
	/// Same layout as the acb Begin and End; the aci and acq results differ only in type.
	/// </summary>
	internal unsafe static aci* Begin(acg* self, aci* result)
	{
		uint offset = (uint)((int*)self)[3];
		((int*)result)[1] = 0;
		((int*)result)[0] = *(int*)self;
		((int*)result)[2] = (int)offset;
		return result;
	}

	internal unsafe static aci* End(acg* self, aci* result)
	{
		uint offset = (uint)(((int*)self)[4] + ((int*)self)[3]);
		((int*)result)[1] = 0;
		((int*)result)[0] = *(int*)self;
		((int*)result)[2] = (int)offset;
		return result;
	}

	internal unsafe static acq* End(acf* self, acq* result)
	{
		uint offset = (uint)(((int*)self)[4] + ((int*)self)[3]);
		((int*)result)[1] = 0;
		((int*)result)[0] = *(int*)self;
		((int*)result)[2] = (int)offset;
		return result;
	}

	/// <summary>
	/// Copies the position from _Where, but takes the container word only when self is non-null, so
	/// a null self yields zero in slots 0 and 1.
	/// </summary>
	internal unsafe static aci* MakeIterator(acg* self, aci* result, acb* _Where)
	{
		uint offset = (uint)((int*)_Where)[2];
		((int*)result)[0] = 0;
		((int*)result)[1] = 0;
		if (self != null)
		{
			((int*)result)[0] = *(int*)self;
		}
		((int*)result)[2] = (int)offset;
		return result;
	}

	internal unsafe static acd* ForwardValue(acd* _Val)
	{
		return _Val;
	}

	internal unsafe static Value.CZString* KeyOf(acd* _Val)
	{
		return (Value.CZString*)_Val;
	}

	/// <summary>
	/// Same reset as the one-argument DestroyErrorInfo; the allocator argument is not used.
	/// </summary>
	internal unsafe static void DestroyErrorInfo(ach* _Alval, Reader.ErrorInfo* _Pdest)
	{
		@string* message = (@string*)((byte*)_Pdest + 12);
		if (16u <= (uint)((int*)message)[5])
		{
			delete((void*)((int*)message)[0]);
		}
		((int*)message)[5] = 15;
		((int*)message)[4] = 0;
		*(sbyte*)message = 0;
	}

	internal unsafe static void ConstructErrorInfo(ach* _Alval, Reader.ErrorInfo* _Pdest, Reader.ErrorInfo* _Src)
	{
		gzd(_Alval, _Pdest, _Src);
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreeHandle(FenreraUIRoot* self)
	{
		// Slot 0 stores the GCHandle as an int; after Free the slot is zeroed so the root no
		// longer refers to a released handle.
		IntPtr intPtr = new IntPtr(*(int*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(int*)self = 0;
	}

	internal unsafe static void NotifyRosterSubscriptionMsg(FenreraJingleClientThread* self, _FenreraRosterSubscriptionMsg* m)
	{
		// Int 108 holds a GCHandle whose target must be a FenreraUI; the cast throws if it is any
		// other type.
		IntPtr intPtr = new IntPtr(((int*)self)[108]);
		GCHandle gCHandle = (GCHandle)intPtr;
		FenreraUI fenreraUI = (FenreraUI)gCHandle.Target;
		// m is passed to the UI object unchanged and handled on the calling thread.
		fenreraUI.OnRosterSubscriptionMsgReceived(m);
	}

	/// <summary>
	/// Deletes the block whose pointer sits in the first slot; the kq, kt and yd overloads below do
	/// the same.
	/// </summary>
	internal unsafe static void FreeStorage(kn* self)
	{
		delete(*(void**)self);
	}

	internal unsafe static void Deallocate(kp* self, ko._Node* _Ptr, uint __unnamed001)
	{
		delete(_Ptr);
	}

	internal unsafe static void Deallocate(ks* self, kr._Node* _Ptr, uint __unnamed001)
	{
		delete(_Ptr);
	}

	internal unsafe static void Deallocate(kv* self, ku._Node* _Ptr, uint __unnamed001)
	{
		delete(_Ptr);
	}

	/// <summary>
	/// A null pointer in int 1 stays null, and any other value is stepped 48 bytes in. The adh, adi
	/// and adj overloads repeat this, while adk, ado and adp return int 1 as it stands.
	/// </summary>
	internal unsafe static bj* GetDest(adg* self)
	{
		int target = ((int*)self)[1];
		return (bj*)((target != 0) ? (target + 48) : 0);
	}

	internal unsafe static bj* GetDest(adh* self)
	{
		int target = ((int*)self)[1];
		return (bj*)((target != 0) ? (target + 48) : 0);
	}

	internal unsafe static bj* GetDest(adi* self)
	{
		int target = ((int*)self)[1];
		return (bj*)((target != 0) ? (target + 48) : 0);
	}

	internal unsafe static bj* GetDest(adj* self)
	{
		int target = ((int*)self)[1];
		return (bj*)((target != 0) ? (target + 48) : 0);
	}

	internal unsafe static bj* GetDest(adk* self)
	{
		return (bj*)((int*)self)[1];
	}

	internal unsafe static void AllocatorConstruct(ma* _Alval, io** _Pdest, io** _Src)
	{
		io** target = _Pdest;
		io** place = _Pdest;
		bool constructed = false;
		try
		{
			if (_Pdest == null)
			{
				constructed = true;
			}
			else
			{
				*(int*)_Pdest = *(int*)_Src;
				constructed = true;
			}
		}
		finally
		{
			if (!constructed)
			{
				delete(target, place);
			}
		}
	}

	internal unsafe static void AllocatorConstruct(mb* _Alval, ir** _Pdest, ir** _Src)
	{
		ir** target = _Pdest;
		ir** place = _Pdest;
		bool constructed = false;
		try
		{
			if (_Pdest == null)
			{
				constructed = true;
			}
			else
			{
				*(int*)_Pdest = *(int*)_Src;
				constructed = true;
			}
		}
		finally
		{
			if (!constructed)
			{
				delete(target, place);
			}
		}
	}

	internal unsafe static void AllocatorConstruct(mc* _Alval, iv** _Pdest, iv** _Src)
	{
		iv** target = _Pdest;
		iv** place = _Pdest;
		bool constructed = false;
		try
		{
			if (_Pdest == null)
			{
				constructed = true;
			}
			else
			{
				*(int*)_Pdest = *(int*)_Src;
				constructed = true;
			}
		}
		finally
		{
			if (!constructed)
			{
				delete(target, place);
			}
		}
	}

	/// <summary>
	/// Same single-int copy as AllocatorConstruct, deleting only if the copy throws; the mb, mc and
	/// yg overloads below repeat it.
	/// </summary>
	internal unsafe static void AllocatorConstructCopy(ma* _Alval, io** _Pdest, io** _Src)
	{
		io** target = _Pdest;
		bool constructed = false;
		try
		{
			if (_Pdest == null)
			{
				constructed = true;
			}
			else
			{
				*(int*)_Pdest = *(int*)_Src;
				constructed = true;
			}
		}
		finally
		{
			if (!constructed)
			{
				delete(target, _Pdest);
			}
		}
	}

	internal unsafe static tk* GetRoster(FenreraNativeClientImplWin* self)
	{
		// Slot 25 holds the core client pointer; this and the forwarders below do nothing, or
		// return null here, when it is zero.
		uint client = (uint)((int*)self)[25];
		return (client != 0) ? GetRoster((FenreraCoreClient*)client) : null;
	}

	internal unsafe static void ProcessJid(FenreraNativeClientImplWin* self, @string* jid)
	{
		uint client = (uint)((int*)self)[25];
		if (client != 0)
		{
			ProcessJid(client, jid);
		}
	}

	internal unsafe static void SendSubscription(FenreraNativeClientImplWin* self, @string* to, int type)
	{
		uint client = (uint)((int*)self)[25];
		if (client != 0)
		{
			SendSubscription(client, to, type);
		}
	}

	internal unsafe static void UpdateStatus(FenreraNativeClientImplWin* self, @string* status)
	{
		uint client = (uint)((int*)self)[25];
		if (client != 0)
		{
			UpdateStatus(client, status);
		}
	}

	internal unsafe static void UpdateStatus(FenreraNativeClientImplWin* self, @string* status, @string* signature)
	{
		uint client = (uint)((int*)self)[25];
		if (client != 0)
		{
			UpdateStatus(client, status, signature);
		}
	}

	internal unsafe static void UpdateSignature(FenreraNativeClientImplWin* self, @string* sig)
	{
		uint client = (uint)((int*)self)[25];
		if (client != 0)
		{
			UpdateSignature(client, sig);
		}
	}

	internal unsafe static _ClientState GetClientState(FenreraNativeClientImplWin* self)
	{
		return GetClientState((FenreraCoreClient*)((int*)self)[25]);
	}

	internal unsafe static int SendMessage(FenreraNativeClientImplWin* self, @string* to, @string* type, @string* message)
	{
		return 4;
	}

	internal unsafe static void SetStatus(FenreraNativeClientImplWin* self, Status* status)
	{
	}

	internal unsafe static void ProcessTarget(FenreraNativeClientImplWin* self, @string* to)
	{
		uint client = (uint)((int*)self)[25];
		if (client != 0)
		{
			ProcessTarget(client, to);
		}
	}

	internal unsafe static CallOptions* GetCallOptions(FenreraNativeClientImplWin* self)
	{
		return null;
	}

	internal unsafe static int SendUriMessage(FenreraNativeClientImplWin* self, @string* to, @string* type, @string* message, @string* uri)
	{
		return 0;
	}

	internal unsafe static void FreeStorage(kq* self)
	{
		delete(*(void**)self);
	}

	internal unsafe static void FreeStorage(kt* self)
	{
		delete(*(void**)self);
	}

	internal unsafe static void FreeStorage(yd* self)
	{
		delete(*(void**)self);
	}

	internal unsafe static void Deallocate(yf* self, ye._Node* _Ptr, uint __unnamed001)
	{
		delete(_Ptr);
	}

	internal unsafe static bj* GetDest(ado* self)
	{
		return (bj*)((int*)self)[1];
	}

	internal unsafe static bj* GetDest(adp* self)
	{
		return (bj*)((int*)self)[1];
	}

	internal unsafe static void AllocatorConstruct(me* _Alval, jb** _Pdest, jb** _Src)
	{
		jb** target = _Pdest;
		jb** place = _Pdest;
		bool constructed = false;
		try
		{
			if (_Pdest == null)
			{
				constructed = true;
			}
			else
			{
				*(int*)_Pdest = *(int*)_Src;
				constructed = true;
			}
		}
		finally
		{
			if (!constructed)
			{
				delete(target, place);
			}
		}
	}

	internal unsafe static void AllocatorConstruct(yg* _Alval, yb** _Pdest, yb** _Src)
	{
		yb** target = _Pdest;
		yb** place = _Pdest;
		bool constructed = false;
		try
		{
			if (_Pdest == null)
			{
				constructed = true;
			}
			else
			{
				*(int*)_Pdest = *(int*)_Src;
				constructed = true;
			}
		}
		finally
		{
			if (!constructed)
			{
				delete(target, place);
			}
		}
	}

	internal unsafe static void AllocatorConstructCopy(mb* _Alval, ir** _Pdest, ir** _Src)
	{
		ir** target = _Pdest;
		bool constructed = false;
		try
		{
			if (_Pdest == null)
			{
				constructed = true;
			}
			else
			{
				*(int*)_Pdest = *(int*)_Src;
				constructed = true;
			}
		}
		finally
		{
			if (!constructed)
			{
				delete(target, _Pdest);
			}
		}
	}

	internal unsafe static void AllocatorConstructCopy(mc* _Alval, iv** _Pdest, iv** _Src)
	{
		iv** target = _Pdest;
		bool constructed = false;
		try
		{
			if (_Pdest == null)
			{
				constructed = true;
			}
			else
			{
				*(int*)_Pdest = *(int*)_Src;
				constructed = true;
			}
		}
		finally
		{
			if (!constructed)
			{
				delete(target, _Pdest);
			}
		}
	}

	internal unsafe static void AllocatorConstructCopy(yg* _Alval, yb** _Pdest, yb** _Src)
	{
		yb** target = _Pdest;
		bool constructed = false;
		try
		{
			if (_Pdest == null)
			{
				constructed = true;
			}
			else
			{
				*(int*)_Pdest = *(int*)_Src;
				constructed = true;
			}
		}
		finally
		{
			if (!constructed)
			{
				delete(target, _Pdest);
			}
		}
	}

	/// <summary>
	/// Re-points the handle already in slot 0 at t instead of allocating a new one, so slot 0 must
	/// hold a handle not yet released by FreeHandle.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static FenreraUIRoot* SetHandleTarget(FenreraUIRoot* self, FenreraUI t)
	{
		IntPtr intPtr = new IntPtr(*(int*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Target = t;
		return self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsSafeForManagedCode()
	{
		// Order of checks: a dllmain reason of uint.MaxValue returns true, then any vcclrit reason
		// other than uint.MaxValue returns true, and only after both does the final comparison
		// decide.
		if (__native_dllmain_reason == uint.MaxValue)
		{
			return true;
		}
		if (__native_vcclrit_reason != uint.MaxValue)
		{
			return true;
		}
		// Example: a dllmain reason of 2 with vcclrit at uint.MaxValue returns true, while 0 or 1
		// returns false.
		return __native_dllmain_reason != 1 && __native_dllmain_reason != 0;
	}

	internal static void ThrowNestedModuleLoadException(System.Exception innerException, System.Exception nestedException)
	{
		// Always throws, carrying both the first failure and the one that followed it.
		throw new j.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
	}

	[SecuritySafeCritical]
	internal unsafe static Guid ToGuid(_GUID* guid)
	{
		// Reads a 4-byte field, two 2-byte fields and eight single bytes at offsets 0, 4, 6 and 8
		// to 15, in the order the Guid constructor takes them; the multi-byte fields are read in
		// the machine's byte order.
		return new Guid((uint)(*(int*)guid), *(ushort*)((byte*)guid + 4), *(ushort*)((byte*)guid + 6), *((byte*)guid + 8), *((byte*)guid + 9), *((byte*)guid + 10), *((byte*)guid + 11), *((byte*)guid + 12), *((byte*)guid + 13), *((byte*)guid + 14), *((byte*)guid + 15));
	}

	[SecuritySafeCritical]
	internal unsafe static int KeepAliveCallback(void* cookie)
	{
		GC.KeepAlive(int.MaxValue);
		return 0;
	}
}
