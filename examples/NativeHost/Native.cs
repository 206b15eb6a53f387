// Stand-in for the native host's side of the proxies: lays out proxies (a 4-byte GCHandle at +4), CStrings, vectors, handler wrappers and the std::function that holds the host's callback, with the memory of the native runtime stand-in (stubs/native).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using G = global::Module1;

namespace NativeHost
{
	/// <summary>
	/// ネイティブ側のメモリとプロキシ
	/// </summary>
	internal static unsafe class Native
	{
		private const int Plain = 0, ProxyBlock = 1, CStringSlot = 2;
		/// <summary>ホストが確保したブロックと種類(プロキシは +4 の GCHandle、CString は文字データも)。終わりにまとめて解放する</summary>
		private static readonly List<KeyValuePair<IntPtr, int>> blocks = new List<KeyValuePair<IntPtr, int>>();
		private static readonly Encoding Ansi = Encoding.GetEncoding(CultureInfo.CurrentCulture.TextInfo.ANSICodePage);

		/// <summary>
		/// 0 で埋めたブロック(operator new の代役から。2 GiB 未満)
		/// </summary>
		public static byte* Zeroed(int size)
		{
			byte* block = (byte*)G.@new((uint)size);
			for (int i = 0; i < size; i++) block[i] = 0;
			blocks.Add(new KeyValuePair<IntPtr, int>((IntPtr)block, Plain));
			return block;
		}

		/// <summary>
		/// 管理オブジェクトを指すプロキシ: +0 は vptr の枠、+4 は gcroot (GCHandle の int 値)
		/// </summary>
		public static T* Proxy<T>(object target) where T : unmanaged
		{
			byte* proxy = (byte*)G.@new(8);
			*(int*)proxy = 0;
			*(int*)(proxy + 4) = GCHandle.ToIntPtr(GCHandle.Alloc(target)).ToInt32();
			blocks.Add(new KeyValuePair<IntPtr, int>((IntPtr)proxy, ProxyBlock));
			return (T*)proxy;
		}

		/// <summary>
		/// プロキシ(のアドレス)が指す管理オブジェクト
		/// </summary>
		public static object Target(void* proxy)
		{
			return G.GetObject((GcRoot*)((byte*)proxy + 4));
		}

		public static object Target(IntPtr proxy)
		{
			return Target((void*)proxy);
		}

		/// <summary>
		/// イベントハンドラのネイティブラッパー(56 バイト): +8 に CManagedObjectProxy、+16 に std::function。
		/// ホストのコールバックを持つ std::function を作り、ラッパーの SetHandler で写してから自分の分を壊す
		/// </summary>
		public static TWrapper* HandlerWrapper<TWrapper, TFunction>(Action<IntPtr, IntPtr> callback, delegate*<TWrapper*, TFunction*, void> setHandler)
			where TWrapper : unmanaged where TFunction : unmanaged
		{
			byte* wrapper = Zeroed(56);
			G.GcRootConstruct((GcRoot*)(wrapper + 12));
			byte* function = (byte*)G.@new(40);
			for (int i = 0; i < 40; i++) function[i] = 0;
			*(int*)(function + 36) = GCHandle.ToIntPtr(GCHandle.Alloc(callback)).ToInt32();
			setHandler((TWrapper*)wrapper, (TFunction*)function);
			G.FunctionTidy(function);
			G.@delete(function, 40);
			return (TWrapper*)wrapper;
		}

		/// <summary>
		/// ラッパーを壊す(std::function と +8 のプロキシ)。ブロックは終わりに解放する
		/// </summary>
		public static void DestroyWrapper(void* wrapper)
		{
			G.HandlerDestroy(wrapper);
		}

		/// <summary>
		/// CString (4 バイトの枠。文字はスレッドの ANSI コードページ)。終わりに壊す
		/// </summary>
		public static ATL.CStringT* CStr(string value)
		{
			byte* slot = Zeroed(4);
			blocks[blocks.Count - 1] = new KeyValuePair<IntPtr, int>((IntPtr)slot, CStringSlot);
			byte[] bytes = Ansi.GetBytes(value);
			fixed (byte* chars = bytes)
			{
				G.CStringSetString((ATL.CStringT*)slot, (sbyte*)chars, bytes.Length);
			}
			return (ATL.CStringT*)slot;
		}

		/// <summary>
		/// CString の枠を読む
		/// </summary>
		public static string Str(ATL.CStringT* slot)
		{
			return G.AnsiToString(G.CStringGetString((ATL.CSimpleStringT*)slot), (uint)G.CStringGetLength((ATL.CSimpleStringT*)slot));
		}

		public static short* Shorts(short[] values)
		{
			short* buffer = (short*)Zeroed(values.Length * 2);
			for (int i = 0; i < values.Length; i++) buffer[i] = values[i];
			return buffer;
		}

		public static int* Ints(int[] values)
		{
			int* buffer = (int*)Zeroed(values.Length * 4);
			for (int i = 0; i < values.Length; i++) buffer[i] = values[i];
			return buffer;
		}

		public delegate int ShortGetter(short* buffer, int buffLength);
		public delegate int IntGetter(int* buffer, int buffLength);

		/// <summary>
		/// 配列のゲッターで読む(バッファの長さを渡し、写された要素数が返る)
		/// </summary>
		public static short[] ReadShorts(ShortGetter getter)
		{
			short* buffer = stackalloc short[16];
			int count = getter(buffer, 16);
			short[] values = new short[count];
			for (int i = 0; i < count; i++) values[i] = buffer[i];
			return values;
		}

		public static int[] ReadInts(IntGetter getter)
		{
			int* buffer = stackalloc int[16];
			int count = getter(buffer, 16);
			int[] values = new int[count];
			for (int i = 0; i < count; i++) values[i] = buffer[i];
			return values;
		}

		/// <summary>
		/// std::vector&lt;int&gt; (12 バイト。中身はグルーの push_back で作る)
		/// </summary>
		public static std.Int32Vector* IntVector(IEnumerable<int> values)
		{
			std.Int32Vector* vector = (std.Int32Vector*)Zeroed(12);
			G.IntVectorAssignFromList(vector, values.ToList());
			return vector;
		}

		/// <summary>
		/// std::vector&lt;double&gt;
		/// </summary>
		public static std.DoubleVector* DoubleVector(IEnumerable<double> values)
		{
			std.DoubleVector* vector = (std.DoubleVector*)Zeroed(12);
			G.DoubleVectorAssignFromList(vector, values.ToList());
			return vector;
		}

		/// <summary>
		/// 確保したものをすべて解放する(プロキシの GCHandle も)
		/// </summary>
		public static void ReleaseAll()
		{
			foreach (KeyValuePair<IntPtr, int> block in blocks)
			{
				if (block.Value == ProxyBlock) G.DisposePtr((GcRoot*)((byte*)block.Key + 4));
				if (block.Value == CStringSlot) G.CStringDestroy((ATL.CStringT*)block.Key);
				G.@delete((void*)block.Key);
			}
			blocks.Clear();
		}
	}
}
