// 代役: MSVC の operator new/delete と CRT・MFC の小さな入口 (memmove, _invoke_watson, _atexit_m, AfxTryCleanup)。
// グルーはポインタを 4 バイトの枠に入れ、int から符号拡張して戻すので、ここで確保するメモリは 2 GiB 未満の
// アドレスに置く (Linux の mmap にアドレスのヒントを渡し、x64 では MAP_32BIT も使う)。
// ブロックの前に 16 バイトのヘッダを置き、マップした長さを覚えて delete で munmap する。
// グルーが解放するもの (vector の中身・vector 本体・CString・shared_ptr の制御ブロックと対象) はここの new で確保する。
// (stand-in for operator new/delete and a few CRT/MFC entry points; memory lies below 2 GiB so the glue's
// 4-byte slots hold it on 64-bit x86 and Arm)
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Dorlania.CYTETEC.Common.Proxy;

internal unsafe partial class Module1
{
	const int HeapHeader = 16;
	const long HeapStart = 0x10000000L;
	const long HeapLimit = 0x80000000L;
	static long heapHint = HeapStart;
	static readonly object heapLock = new object();
	static List<IntPtr> atexitList;

	[DllImport("libc", SetLastError = true)]
	static extern IntPtr mmap(IntPtr addr, UIntPtr length, int prot, int flags, int fd, IntPtr offset);

	[DllImport("libc", SetLastError = true)]
	static extern int munmap(IntPtr addr, UIntPtr length);

	/// <summary>
	/// ::operator new(size_t)。失敗すれば OutOfMemoryException (bad_alloc) を投げ、null は返さない。
	/// </summary>
	internal static void* @new(uint size)
	{
		ulong length = ((ulong)size + HeapHeader + 4095) & ~4095UL;
		byte* block;
		if (Environment.OSVersion.Platform != PlatformID.Unix)
		{
			// Windows の 32 ビットプロセスではどのアドレスも 4 バイトに収まる。長さ 0 は AllocHGlobal の印。
			block = (byte*)Marshal.AllocHGlobal((IntPtr)(long)length);
			length = 0;
		}
		else
		{
			block = MapLow(length);
		}
		*(ulong*)block = length;
		return block + HeapHeader;
	}

	static byte* MapLow(ulong length)
	{
		// PROT_READ|PROT_WRITE, MAP_PRIVATE|MAP_ANONYMOUS, x64 では MAP_32BIT (0x40)
		int flags = 0x22 | (RuntimeInformation.ProcessArchitecture == Architecture.X64 ? 0x40 : 0);
		lock (heapLock)
		{
			// ヒントが上限に達したら、解放済みの低いアドレスを使えるよう先頭からもう一度探す
			for (int pass = 0; pass < 2; pass++, heapHint = HeapStart)
			{
				while (heapHint + (long)length <= HeapLimit)
				{
					long at = (long)mmap((IntPtr)heapHint, (UIntPtr)length, 3, flags, -1, IntPtr.Zero);
					if (at == -1)
					{
						break;
					}
					if (at + (long)length <= HeapLimit)
					{
						heapHint = at + (long)length;
						return (byte*)at;
					}
					// ヒントの場所が塞がっていて高いアドレスが返った: 返して 1 MiB 先を試す
					munmap((IntPtr)at, (UIntPtr)length);
					heapHint += 0x100000;
				}
			}
		}
		throw new OutOfMemoryException("no memory below 2 GiB for the native heap");
	}

	/// <summary>
	/// ::operator delete(void*, size_t)。サイズはヘッダから読むので引数は使わない。
	/// </summary>
	internal static void @delete(void* pointer, uint size)
	{
		@delete(pointer);
	}

	/// <summary>
	/// ::operator delete(void*)。null は何もしない。
	/// </summary>
	internal static void @delete(void* pointer)
	{
		if (pointer == null)
		{
			return;
		}
		byte* block = (byte*)pointer - HeapHeader;
		ulong length = *(ulong*)block;
		if (length == 0)
		{
			Marshal.FreeHGlobal((IntPtr)block);
		}
		else
		{
			munmap((IntPtr)block, (UIntPtr)length);
		}
	}

	/// <summary>
	/// operator delete[] (msclr char_buffer の解放)。ポインタは 4 バイトの値で渡る。
	/// </summary>
	internal static void DeleteArray(int pointer)
	{
		@delete((void*)(uint)pointer);
	}

	/// <summary>
	/// CRT memmove: 重なる範囲も正しく写す (写し先が後ろなら末尾から写す)。
	/// </summary>
	internal static void* memmove(void* dst, void* src, uint count)
	{
		byte* to = (byte*)dst, from = (byte*)src;
		if (to > from)
		{
			for (uint i = count; i > 0; i--)
			{
				to[i - 1] = from[i - 1];
			}
		}
		else
		{
			for (uint i = 0; i < count; i++)
			{
				to[i] = from[i];
			}
		}
		return dst;
	}

	/// <summary>
	/// std::_Xlength_error("vector too long"): 戻らない。
	/// </summary>
	internal static void ThrowVectorTooLong()
	{
		throw new InvalidOperationException("vector too long");
	}

	/// <summary>
	/// CRT の致命的エラー: プロセスを即座に終える。
	/// </summary>
	internal static void _invoke_watson(char* expression, char* function, char* file, uint line, uint reserved)
	{
		Environment.FailFast("invalid parameter (_invoke_watson)");
	}

	/// <summary>
	/// C++/CLI CRT の _atexit_m: 関数をプロセス終了時 (登録と逆の順) に呼ぶよう登録する。成功で 0。
	/// </summary>
	internal static int _atexit_m(delegate*<void> function)
	{
		lock (heapLock)
		{
			if (atexitList == null)
			{
				atexitList = new List<IntPtr>();
				AppDomain.CurrentDomain.ProcessExit += (s, a) =>
				{
					for (int i = atexitList.Count - 1; i >= 0; i--)
					{
						((delegate*<void>)(void*)atexitList[i])();
					}
					atexitList.Clear();
				};
			}
			atexitList.Add((IntPtr)(void*)function);
		}
		return 0;
	}

	/// <summary>
	/// RegisterStaticDestructorAtExit が _atexit_m に登録する静的オブジェクトのデストラクタ。そのオブジェクトはグルーに無く、壊すものが無い。
	/// </summary>
	internal static void DestroyStaticObjectAtExit()
	{
	}

	/// <summary>
	/// MFC の AfxTryCleanup: スレッドの例外リンクを 1 つ戻す。このプロセスではリンクを積む MFC の
	/// TRY がどこにも無いので、戻すものが無い。
	/// </summary>
	internal static void AfxTryCleanup()
	{
	}

	/// <summary>
	/// CManagedObjectProxy のデストラクタ: +4 の gcroot が持つ GCHandle を解放して枠を 0 にする。
	/// </summary>
	internal static void ManagedObjectDestroy(CManagedObjectProxy* o)
	{
		GcRoot* root = (GcRoot*)((byte*)o + ManagedObjectOffset);
		if (*(int*)root != 0)
		{
			DisposePtr(root);
		}
	}
}
