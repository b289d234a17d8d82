// Stand-in for the C runtime, the few Win32 calls and the C++/CLI runtime statics that Module1
// calls. The heap hands out every native block from one region mapped below 2 GB, so the 4-byte
// pointer slots of Module1 hold any address it gives.
using System;
using System.Collections.Concurrent;
using System.Runtime.InteropServices;
using System.Text;

internal partial class Module1
{
	internal static uint __native_dllmain_reason = uint.MaxValue;
	internal static uint __native_vcclrit_reason = uint.MaxValue;
	internal static uint dno;
	internal static unsafe _iobuf* doh;
	internal static int minLogSeverity = (int)talk_base.LoggingSeverity.LS_INFO;

	[DllImport("libc", SetLastError = true)]
	static extern IntPtr mmap(IntPtr addr, UIntPtr length, int prot, int flags, int fd, IntPtr offset);

	const long HeapSize = 256L << 20;
	static readonly object heapLock = new object();
	static long heapBase, heapTop;
	// Free blocks by size class: class c holds blocks of 16 << c bytes, header included.
	static readonly long[] freeBlocks = new long[32];

	static void MapHeap()
	{
		// PROT_READ | PROT_WRITE; MAP_PRIVATE | MAP_ANONYMOUS | MAP_NORESERVE, and MAP_32BIT on x86-64.
		int flags = 0x02 | 0x20 | 0x4000 | (RuntimeInformation.ProcessArchitecture == Architecture.X64 ? 0x40 : 0);
		IntPtr p = mmap(new IntPtr(0x20000000), new UIntPtr((ulong)HeapSize), 3, flags, -1, IntPtr.Zero);
		long a = p.ToInt64();
		if (a == -1 || a + HeapSize > int.MaxValue)
		{
			throw new OutOfMemoryException("no native heap below 2 GB");
		}
		heapBase = heapTop = a;
	}

	internal static unsafe void* malloc(uint size)
	{
		lock (heapLock)
		{
			if (heapBase == 0)
			{
				MapHeap();
			}
			int c = 0;
			while ((16L << c) < size + 8L)
			{
				c++;
			}
			long block = freeBlocks[c];
			if (block != 0)
			{
				freeBlocks[c] = *(long*)(block + 8);
			}
			else
			{
				if (heapTop + (16L << c) > heapBase + HeapSize)
				{
					throw new OutOfMemoryException();
				}
				block = heapTop;
				heapTop += 16L << c;
			}
			*(int*)block = c;
			for (long i = block + 8; i < block + (16L << c); i++)
			{
				*(byte*)i = 0;
			}
			return (void*)(block + 8);
		}
	}

	internal static unsafe void free(void* p)
	{
		if (p == null)
		{
			return;
		}
		lock (heapLock)
		{
			long block = (long)p - 8;
			int c = *(int*)block;
			*(long*)p = freeBlocks[c];
			freeBlocks[c] = block;
		}
	}

	internal static unsafe void free(long p) => free((void*)p);
	internal static unsafe void* @new(uint size) => malloc(size);
	internal static unsafe void delete(void* p) => free(p);

	internal static unsafe void* memmove(void* dst, void* src, uint count)
	{
		Buffer.MemoryCopy(src, dst, count, count);
		return dst;
	}

	/// <summary>
	/// std::exception: the message pointer at +4 is freed when the byte at +8 says it is owned.
	/// </summary>
	internal static unsafe void DestroyException(std.exception* self)
	{
		if (*((byte*)self + 8) != 0)
		{
			free((void*)*(int*)((byte*)self + 4));
		}
	}

	internal static unsafe long _time64(long* t)
	{
		long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
		if (t != null)
		{
			*t = now;
		}
		return now;
	}

	static unsafe tm* gmtimeBuffer;

	internal static unsafe tm* _gmtime64(long* t)
	{
		if (gmtimeBuffer == null)
		{
			gmtimeBuffer = (tm*)malloc(36);
		}
		DateTime d = DateTimeOffset.FromUnixTimeSeconds(*t).UtcDateTime;
		int* f = (int*)gmtimeBuffer;
		f[0] = d.Second; f[1] = d.Minute; f[2] = d.Hour; f[3] = d.Day; f[4] = d.Month - 1;
		f[5] = d.Year - 1900; f[6] = (int)d.DayOfWeek; f[7] = d.DayOfYear - 1; f[8] = 0;
		return gmtimeBuffer;
	}

	static unsafe _iobuf* iob;

	/// <summary>
	/// The three standard FILE blocks, 32 bytes each.
	/// </summary>
	internal static unsafe _iobuf* __iob_func()
	{
		if (iob == null)
		{
			iob = (_iobuf*)malloc(96);
		}
		return iob;
	}

	internal static void Sleep(uint milliseconds)
	{
		System.Threading.Thread.Sleep((int)milliseconds);
	}

	internal static unsafe int MultiByteToWideChar(uint codePage, uint flags, sbyte* source, int sourceLength, char* result, int resultSize)
	{
		int length = sourceLength;
		if (length < 0)
		{
			length = 0;
			while (source[length] != 0)
			{
				length++;
			}
		}
		string text = new string(source, 0, length, Encoding.Default);
		if (sourceLength < 0)
		{
			text += "\0";
		}
		if (resultSize == 0)
		{
			return text.Length;
		}
		if (text.Length > resultSize)
		{
			return 0;
		}
		for (int i = 0; i < text.Length; i++)
		{
			result[i] = text[i];
		}
		return text.Length;
	}

	/// <summary>
	/// This file system has no short names: the path comes back as it is.
	/// </summary>
	internal static unsafe uint GetShortPathNameA(sbyte* path, sbyte* shortPath, uint size)
	{
		uint length = 0;
		while (path[length] != 0)
		{
			length++;
		}
		if (length + 1 > size)
		{
			return length + 1;
		}
		memmove(shortPath, path, length + 1);
		return length;
	}

	static readonly ConcurrentDictionary<uint, BlockingCollection<uint>> threadMessages = new ConcurrentDictionary<uint, BlockingCollection<uint>>();

	internal static int PostThreadMessageW(uint threadId, uint message, uint wParam, int lParam)
	{
		BlockingCollection<uint> queue;
		if (!threadMessages.TryGetValue(threadId, out queue))
		{
			return 0;
		}
		queue.Add(message);
		return 1;
	}

	/// <summary>
	/// The calling thread's message queue: waits up to timeout ms for a posted message, 0 when none came.
	/// </summary>
	internal static uint GetThreadMessage(uint threadId, int timeout)
	{
		uint message;
		return threadMessages.GetOrAdd(threadId, id => new BlockingCollection<uint>()).TryTake(out message, timeout) ? message : 0u;
	}

	internal static int DestroyWindow(uint window) => 1;
	internal static unsafe int ChangeDisplaySettingsW(_devicemodeW* mode, uint flags) => 0;

	/// <summary>
	/// talk_base::SocketAddress: the host name string, then port and address up to +40.
	/// </summary>
	internal static unsafe void CopySocketAddress(talk_base.SocketAddress* self, talk_base.SocketAddress* other)
	{
		AssignString((std.@string*)self, (std.@string*)other, 0u, uint.MaxValue);
		memmove((byte*)self + 28, (byte*)other + 28, 12);
	}

	static readonly object mutexLock = new object();

	/// <summary>
	/// JMutex: a 4-byte slot with a GCHandle of the monitor, made on first lock.
	/// </summary>
	internal static unsafe void Lock(JMutex* m)
	{
		lock (mutexLock)
		{
			if (*(int*)m == 0)
			{
				*(int*)m = (int)GCHandle.ToIntPtr(GCHandle.Alloc(new object()));
			}
		}
		System.Threading.Monitor.Enter(GCHandle.FromIntPtr(new IntPtr(*(int*)m)).Target);
	}

	internal static unsafe void Unlock(JMutex* m)
	{
		System.Threading.Monitor.Exit(GCHandle.FromIntPtr(new IntPtr(*(int*)m)).Target);
	}
}
