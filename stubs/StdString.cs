// Stand-in for the STL's std::string members that Module1 calls, in the layout Module1.cs
// documents: text inline below capacity 16, else a 4-byte heap pointer at +0; size at +16,
// capacity at +20.
using System;

internal partial class Module1
{
	internal static unsafe sbyte* StringData(std.@string* self)
	{
		return 16u <= (uint)(*(int*)((byte*)self + 20)) ? (sbyte*)*(int*)self : (sbyte*)self;
	}

	/// <summary>
	/// Replaces n0 characters at off with count characters from source, or count copies of ch when
	/// source is null; source may lie inside self.
	/// </summary>
	static unsafe std.@string* ReplaceRange(std.@string* self, uint off, uint n0, sbyte* source, uint count, sbyte ch)
	{
		uint size = GetStringSize(self);
		uint capacity = (uint)(*(int*)((byte*)self + 20));
		if (off > size)
		{
			throw new ArgumentOutOfRangeException("off", "invalid string position");
		}
		if (n0 > size - off)
		{
			n0 = size - off;
		}
		uint newSize = size - n0 + count;
		sbyte* old = StringData(self);
		sbyte* copy = null;
		if (source != null && source >= old && source <= old + size)
		{
			copy = (sbyte*)malloc(count + 1);
			memmove(copy, source, count);
			source = copy;
		}
		sbyte* buffer = old;
		uint newCapacity = capacity < 15u ? 15u : capacity;
		if (newSize > newCapacity)
		{
			newCapacity = Math.Max(newSize | 15u, newCapacity + newCapacity / 2);
			buffer = (sbyte*)malloc(newCapacity + 1);
			memmove(buffer, old, off);
		}
		memmove(buffer + off + count, old + off + n0, size - off - n0);
		for (uint i = 0; i < count; i++)
		{
			buffer[off + i] = source != null ? source[i] : ch;
		}
		buffer[newSize] = 0;
		if (buffer != old)
		{
			if (16u <= capacity)
			{
				delete(old);
			}
			*(int*)self = (int)buffer;
		}
		*(int*)((byte*)self + 16) = (int)newSize;
		*(int*)((byte*)self + 20) = (int)newCapacity;
		free(copy);
		return self;
	}

	static unsafe sbyte* Substring(std.@string* right, uint roff, ref uint count)
	{
		uint size = GetStringSize(right);
		if (roff > size)
		{
			throw new ArgumentOutOfRangeException("roff", "invalid string position");
		}
		if (count > size - roff)
		{
			count = size - roff;
		}
		return StringData(right) + roff;
	}

	internal static unsafe std.@string* AssignString(std.@string* self, sbyte* _Ptr, uint _Count)
	{
		return ReplaceRange(self, 0u, uint.MaxValue, _Ptr, _Count, 0);
	}

	internal static unsafe std.@string* AssignString(std.@string* self, std.@string* _Right, uint _Roff, uint _Count)
	{
		sbyte* source = Substring(_Right, _Roff, ref _Count);
		return ReplaceRange(self, 0u, uint.MaxValue, source, _Count, 0);
	}

	internal static unsafe std.@string* AppendString(std.@string* self, sbyte* _Ptr, uint _Count)
	{
		return ReplaceRange(self, GetStringSize(self), 0u, _Ptr, _Count, 0);
	}

	internal static unsafe std.@string* AppendString(std.@string* self, uint _Count, sbyte _Ch)
	{
		return ReplaceRange(self, GetStringSize(self), 0u, null, _Count, _Ch);
	}

	internal static unsafe std.@string* AppendString(std.@string* self, std.@string* _Right, uint _Roff, uint _Count)
	{
		sbyte* source = Substring(_Right, _Roff, ref _Count);
		return ReplaceRange(self, GetStringSize(self), 0u, source, _Count, 0);
	}

	internal static unsafe std.@string* EraseString(std.@string* self, uint _Off, uint _Count)
	{
		return ReplaceRange(self, _Off, _Count, null, 0u, 0);
	}

	internal static unsafe std.@string* ReplaceString(std.@string* self, uint _Off, uint _N0, std.@string* _Right, uint _Roff, uint _Count)
	{
		sbyte* source = Substring(_Right, _Roff, ref _Count);
		return ReplaceRange(self, _Off, _N0, source, _Count, 0);
	}

	/// <summary>
	/// Compares n0 characters at off with count characters at _Ptr: below zero, zero or above.
	/// </summary>
	internal static unsafe int CompareString(std.@string* self, uint _Off, uint _N0, sbyte* _Ptr, uint _Count)
	{
		sbyte* left = Substring(self, _Off, ref _N0);
		int order = CompareChars(left, _Ptr, Math.Min(_N0, _Count));
		if (order != 0)
		{
			return order;
		}
		return _N0 < _Count ? -1 : (_N0 > _Count ? 1 : 0);
	}

	/// <summary>
	/// The first position at or after _Off where _Count characters of _Ptr stand, or uint.MaxValue.
	/// </summary>
	internal static unsafe uint FindString(std.@string* self, sbyte* _Ptr, uint _Off, uint _Count)
	{
		uint size = GetStringSize(self);
		sbyte* data = StringData(self);
		for (uint i = _Off; i <= size && _Count <= size - i; i++)
		{
			if (CompareChars(data + i, _Ptr, _Count) == 0)
			{
				return i;
			}
		}
		return uint.MaxValue;
	}
}
