// 代役: MSVC x86 の STL の中身 (vector の再確保・末尾構築・_Tidy、shared_ptr の参照カウント) と、
// 管理配列を呼び出し側のネイティブバッファへ写す関数。
// vector は {first@0, last@4, end@8} の 12 バイト、shared_ptr は {ptr@0, ctrl@4} の 8 バイト。ポインタは
// すべて 4 バイトの枠として読み書きする。容量の伸び方・上限・4096 バイト以上の整列確保はグルーの
// CalculateGrowth・MaxSize・AllocateAligned と同じ。
// shared_ptr の制御ブロックは MSVC の _Ref_count<T> の形 {vptr@0, uses@4, weaks@8, ptr@12} で、uses が 0 に
// なれば ptr の先を operator delete で解放し (代役はデストラクタを知らない)、weaks が 0 になればブロックを解放する。
// (stand-in for the STL internals the glue calls: vector growth/emplace/tidy, shared_ptr release, array copy-out)
using System;
using System.Collections.Generic;
using System.Threading;
using Dorlania.Common.PDF;

internal unsafe partial class Module1
{
	#region 配列 (管理 → ネイティブバッファ)

	/// <summary>
	/// 管理配列を buffLength 要素のバッファへ写し、写した要素数を返す (配列が null なら 0)。
	/// </summary>
	internal static int CopyShortArrayToBuffer(short* buffer, int buffLength, short[] values) => CopyOut(buffer, buffLength, values);

	internal static int CopyIntArrayToBuffer(int* buffer, int buffLength, int[] values) => CopyOut(buffer, buffLength, values);

	/// <summary>
	/// bool 配列は 1 要素 4 バイトの BOOL (1/0) として写す。
	/// </summary>
	internal static int CopyBoolArrayToBuffer(int* buffer, int buffLength, bool[] values)
	{
		int count = values == null ? 0 : Math.Min(buffLength, values.Length);
		for (int i = 0; i < count; i++)
		{
			buffer[i] = values[i] ? 1 : 0;
		}
		return count;
	}

	static int CopyOut<T>(T* buffer, int buffLength, T[] values) where T : unmanaged
	{
		int count = values == null ? 0 : Math.Min(buffLength, values.Length);
		for (int i = 0; i < count; i++)
		{
			buffer[i] = values[i];
		}
		return count;
	}

	#endregion

	#region shared_ptr

	/// <summary>
	/// std::_Ref_count_base::_Decref()。
	/// </summary>
	internal static void SharedPtrDecrementReference(uint ctrl)
	{
		byte* block = (byte*)ctrl;
		// The vptr at +0 is never called here. MSVC's _Decref calls the block's virtual _Destroy
		// and then _Decwref, which calls the virtual _Delete_this. This stub frees ptr and the
		// block directly instead.
		if (Interlocked.Decrement(ref *(int*)(block + 4)) == 0)
		{
			@delete((void*)*(uint*)(block + 12));
			if (Interlocked.Decrement(ref *(int*)(block + 8)) == 0)
			{
				@delete(block);
			}
		}
	}

	/// <summary>
	/// shared_ptr のコピー構築: 2 語を写し、制御ブロックの uses を 1 増やす。
	/// </summary>
	static void SharedPtrCopy(byte* slot, byte* value)
	{
		uint ctrl = *(uint*)(value + 4);
		if (ctrl != 0)
		{
			Interlocked.Increment(ref *(int*)(ctrl + 4));
		}
		*(uint*)slot = *(uint*)value;
		*(uint*)(slot + 4) = ctrl;
	}

	static void SharedPtrRelease(byte* slot)
	{
		uint ctrl = *(uint*)(slot + 4);
		if (ctrl != 0)
		{
			SharedPtrDecrementReference(ctrl);
		}
	}

	/// <summary>
	/// shared_ptr のコピー代入 (CPdfBookmark の子リスト)。
	/// </summary>
	internal static std.BookmarkPtrVectorSharedPtr* SharedPtrAssign(std.BookmarkPtrVectorSharedPtr* dst, std.BookmarkPtrVectorSharedPtr* src)
	{
		uint old = *(uint*)((byte*)dst + 4);
		SharedPtrCopy((byte*)dst, (byte*)src);
		if (old != 0)
		{
			SharedPtrDecrementReference(old);
		}
		return dst;
	}

	/// <summary>
	/// CPdfBookmark のスカラー削除デストラクタ: 題名 (+0) と子リストの shared_ptr (+8) を壊し、flags の
	/// ビット 0 が立っていれば 16 バイトの本体も解放する。
	/// </summary>
	internal static void* BookmarkDestroy(CPdfBookmark* o, uint flags)
	{
		SharedPtrRelease((byte*)o + 8);
		CStringDestroy((ATL.CStringT*)o);
		if ((flags & 1) != 0)
		{
			@delete(o, 16);
		}
		return o;
	}

	#endregion

	#region vector の共通実装

	static byte* Slot(void* word) => (byte*)*(uint*)word;

	static void SetSlot(void* word, byte* value) => *(uint*)word = (uint)value;

	/// <summary>
	/// allocator::allocate と同じ振り分け: 0 なら null、4096 バイト以上は 32 バイト整列、他は operator new。
	/// </summary>
	static byte* AllocateBytes(uint bytes) => bytes == 0 ? null : bytes >= 4096 ? (byte*)AllocateAligned(bytes) : (byte*)@new(bytes);

	/// <summary>
	/// allocator::deallocate: 整列確保のブロックは 4 バイト手前に置いた元のアドレスを解放する。
	/// </summary>
	static void DeallocateBytes(byte* pointer, uint bytes) => @delete(bytes >= 4096 ? (void*)*(uint*)(pointer - 4) : pointer, bytes);

	/// <summary>
	/// vector::_Emplace_reallocate: 容量を伸ばした新しい領域の where の位置に value から要素を作り、古い要素を
	/// 前後へビットごとに移して古い領域を解放する。作った要素を返す。construct が null ならビットごとに写す。
	/// </summary>
	static byte* EmplaceReallocate(void* vector, byte* where, void* value, uint size, delegate*<byte*, byte*, void> construct)
	{
		byte* first = Slot(vector), last = Slot((byte*)vector + 4), end = Slot((byte*)vector + 8);
		uint max = uint.MaxValue / size;
		uint count = (uint)(last - first) / size;
		if (count == max)
		{
			ThrowVectorTooLong();
		}
		uint capacity = (uint)(end - first) / size;
		uint grown = capacity > max - capacity / 2 ? max : Math.Max(capacity + capacity / 2, count + 1);
		byte* storage = AllocateBytes(grown * size);
		byte* element = storage + (where - first);
		if (construct == null)
		{
			Buffer.MemoryCopy(value, element, size, size);
		}
		else
		{
			construct(element, (byte*)value);
		}
		// Old elements before and after where are moved by raw byte copy, and the old storage is
		// freed without running any element destructor. MSVC instead move-constructs them into the
		// new storage and destroys the originals before deallocating.
		Buffer.MemoryCopy(first, storage, where - first, where - first);
		Buffer.MemoryCopy(where, element + size, last - where, last - where);
		if (first != null)
		{
			DeallocateBytes(first, (uint)(end - first));
		}
		SetSlot(vector, storage);
		SetSlot((byte*)vector + 4, storage + (count + 1) * size);
		SetSlot((byte*)vector + 8, storage + grown * size);
		return element;
	}

	/// <summary>
	/// vector::_Tidy: 要素を壊し (destroy が null なら何もしない)、領域を解放して 3 語を 0 にする。
	/// </summary>
	static void Tidy(void* vector, uint size, delegate*<byte*, void> destroy)
	{
		byte* first = Slot(vector), last = Slot((byte*)vector + 4), end = Slot((byte*)vector + 8);
		if (first == null)
		{
			return;
		}
		if (destroy != null)
		{
			for (byte* element = first; element != last; element += size)
			{
				destroy(element);
			}
		}
		DeallocateBytes(first, (uint)(end - first));
		SetSlot(vector, null);
		SetSlot((byte*)vector + 4, null);
		SetSlot((byte*)vector + 8, null);
	}

	/// <summary>
	/// vector::_Emplace_back_with_unused_capacity (ビットごとに写せる要素): last に作って last を進め、作った要素を返す。
	/// </summary>
	static byte* ConstructAtEnd(void* vector, void* value, uint size)
	{
		byte* last = Slot((byte*)vector + 4);
		Buffer.MemoryCopy(value, last, size, size);
		SetSlot((byte*)vector + 4, last + size);
		return last;
	}

	#endregion

	#region vector<shared_ptr<…>> (8 バイトの要素)

	internal static void SharedPtrCopyConstruct(std.ClassDataSharedPtr* slot, std.ClassDataSharedPtr* value) => SharedPtrCopy((byte*)slot, (byte*)value);
	internal static void SharedPtrCopyConstruct(std.ExistingDataSharedPtr* slot, std.ExistingDataSharedPtr* value) => SharedPtrCopy((byte*)slot, (byte*)value);
	internal static void SharedPtrCopyConstruct(std.FrequencySharedPtr* slot, std.FrequencySharedPtr* value) => SharedPtrCopy((byte*)slot, (byte*)value);
	internal static void SharedPtrCopyConstruct(std.FrequenciesSharedPtr* slot, std.FrequenciesSharedPtr* value) => SharedPtrCopy((byte*)slot, (byte*)value);
	internal static void SharedPtrCopyConstruct(std.JPrintDataSharedPtr* slot, std.JPrintDataSharedPtr* value) => SharedPtrCopy((byte*)slot, (byte*)value);
	internal static void SharedPtrCopyConstruct(std.BookmarkSharedPtr* slot, std.BookmarkSharedPtr* value) => SharedPtrCopy((byte*)slot, (byte*)value);
	internal static void SharedPtrCopyConstruct(std.FontSizePairSharedPtr* slot, std.FontSizePairSharedPtr* value) => SharedPtrCopy((byte*)slot, (byte*)value);
	internal static void SharedPtrCopyConstruct(std.StatsDataSharedPtr* slot, std.StatsDataSharedPtr* value) => SharedPtrCopy((byte*)slot, (byte*)value);
	internal static void SharedPtrCopyConstruct(std.VariateDatasSharedPtr* slot, std.VariateDatasSharedPtr* value) => SharedPtrCopy((byte*)slot, (byte*)value);
	internal static void SharedPtrCopyConstruct(std.VariateDataSharedPtr* slot, std.VariateDataSharedPtr* value) => SharedPtrCopy((byte*)slot, (byte*)value);

	internal static std.ClassDataSharedPtr* SharedPtrVectorEmplaceReallocate(std.ClassDataPtrVector* o, uint where, std.ClassDataSharedPtr* value) => (std.ClassDataSharedPtr*)EmplaceReallocate(o, (byte*)where, value, 8, &SharedPtrCopy);
	internal static std.ExistingDataSharedPtr* SharedPtrVectorEmplaceReallocate(std.ExistingDataPtrVector* o, uint where, std.ExistingDataSharedPtr* value) => (std.ExistingDataSharedPtr*)EmplaceReallocate(o, (byte*)where, value, 8, &SharedPtrCopy);
	internal static std.FrequencySharedPtr* SharedPtrVectorEmplaceReallocate(std.FrequencyPtrVector* o, uint where, std.FrequencySharedPtr* value) => (std.FrequencySharedPtr*)EmplaceReallocate(o, (byte*)where, value, 8, &SharedPtrCopy);
	internal static std.FrequenciesSharedPtr* SharedPtrVectorEmplaceReallocate(std.FrequenciesPtrVector* o, uint where, std.FrequenciesSharedPtr* value) => (std.FrequenciesSharedPtr*)EmplaceReallocate(o, (byte*)where, value, 8, &SharedPtrCopy);
	internal static std.JPrintDataSharedPtr* SharedPtrVectorEmplaceReallocate(std.JPrintDataPtrVector* o, uint where, std.JPrintDataSharedPtr* value) => (std.JPrintDataSharedPtr*)EmplaceReallocate(o, (byte*)where, value, 8, &SharedPtrCopy);
	internal static std.BookmarkSharedPtr* BookmarkPtrVectorEmplaceReallocate(std.BookmarkPtrVector* o, uint where, std.BookmarkSharedPtr* value) => (std.BookmarkSharedPtr*)EmplaceReallocate(o, (byte*)where, value, 8, &SharedPtrCopy);
	internal static std.FontSizePairSharedPtr* SharedPtrVectorEmplaceReallocate(std.FontSizePairPtrVector* o, uint where, std.FontSizePairSharedPtr* value) => (std.FontSizePairSharedPtr*)EmplaceReallocate(o, (byte*)where, value, 8, &SharedPtrCopy);
	internal static std.StatsDataSharedPtr* SharedPtrVectorEmplaceReallocate(std.StatsDataPtrVector* o, uint where, std.StatsDataSharedPtr* value) => (std.StatsDataSharedPtr*)EmplaceReallocate(o, (byte*)where, value, 8, &SharedPtrCopy);
	internal static std.VariateDatasSharedPtr* SharedPtrVectorEmplaceReallocate(std.VariateDatasPtrVector* o, uint where, std.VariateDatasSharedPtr* value) => (std.VariateDatasSharedPtr*)EmplaceReallocate(o, (byte*)where, value, 8, &SharedPtrCopy);
	internal static std.VariateDataSharedPtr* SharedPtrVectorEmplaceReallocate(std.VariateDataPtrVector* o, uint where, std.VariateDataSharedPtr* value) => (std.VariateDataSharedPtr*)EmplaceReallocate(o, (byte*)where, value, 8, &SharedPtrCopy);

	internal static void SharedPtrVectorTidy(std.ClassDataPtrVector* o) => Tidy(o, 8, &SharedPtrRelease);
	internal static void SharedPtrVectorTidy(std.ExistingDataPtrVector* o) => Tidy(o, 8, &SharedPtrRelease);
	internal static void SharedPtrVectorTidy(std.FrequencyPtrVector* o) => Tidy(o, 8, &SharedPtrRelease);
	internal static void SharedPtrVectorTidy(std.FrequenciesPtrVector* o) => Tidy(o, 8, &SharedPtrRelease);
	internal static void SharedPtrVectorTidy(std.JPrintDataPtrVector* o) => Tidy(o, 8, &SharedPtrRelease);
	internal static void BookmarkPtrVectorTidy(std.BookmarkPtrVector* o) => Tidy(o, 8, &SharedPtrRelease);
	internal static void SharedPtrVectorTidy(std.FontSizePairPtrVector* o) => Tidy(o, 8, &SharedPtrRelease);
	internal static void SharedPtrVectorTidy(std.StatsDataPtrVector* o) => Tidy(o, 8, &SharedPtrRelease);
	internal static void SharedPtrVectorTidy(std.VariateDatasPtrVector* o) => Tidy(o, 8, &SharedPtrRelease);
	internal static void SharedPtrVectorTidy(std.VariateDataPtrVector* o) => Tidy(o, 8, &SharedPtrRelease);

	#endregion

	#region vector<CString>

	static void CStringCopy(byte* slot, byte* value) => CStringCopyConstruct((ATL.CStringT*)slot, (ATL.CStringT*)value);

	static void CStringDestroy(byte* slot) => CStringDestroy((ATL.CStringT*)slot);

	internal static ATL.CStringT* StringVectorEmplaceReallocate(std.StringVector* o, uint where, ATL.CStringT* value) => (ATL.CStringT*)EmplaceReallocate(o, (byte*)where, value, 4, &CStringCopy);

	internal static void StringVectorTidy(std.StringVector* o) => Tidy(o, 4, &CStringDestroy);

	#endregion

	#region vector<int>・vector<double>・vector<vector<double>>

	internal static void IntVectorTidy(std.Int32Vector* o) => Tidy(o, 4, null);

	internal static int* IntVectorEmplaceBackInPlace(std.Int32Vector* o, int* value) => (int*)ConstructAtEnd(o, value, 4);

	internal static int* IntVectorEmplaceReallocate(std.Int32Vector* o, uint where, int* value) => (int*)EmplaceReallocate(o, (byte*)where, value, 4, null);

	internal static void DoubleVectorTidy(std.DoubleVector* o) => Tidy(o, 8, null);

	internal static double* DoubleVectorEmplaceBackInPlace(std.DoubleVector* o, double* value) => (double*)ConstructAtEnd(o, value, 8);

	internal static double* DoubleVectorPushBackInPlace(std.DoubleVector* o, double* value) => DoubleVectorEmplaceBackInPlace(o, value);

	internal static double* DoubleVectorEmplaceReallocate(std.DoubleVector* o, double* where, double* value) => (double*)EmplaceReallocate(o, (byte*)where, value, 8, null);

	internal static double* DoubleVectorPushBackReallocate(std.DoubleVector* o, uint where, double* value) => DoubleVectorEmplaceReallocate(o, (double*)where, value);

	/// <summary>
	/// vector&lt;double&gt;::_Construct_n: count 要素の領域を確保し、[*first, *last) を写す (first・last は
	/// 元の vector の枠を指す)。
	/// </summary>
	internal static void DoubleVectorConstructFromRange(std.DoubleVector* o, uint count, double** first, double** last)
	{
		if (count == 0)
		{
			return;
		}
		if (count > 536870911u)
		{
			ThrowVectorTooLong();
		}
		byte* storage = AllocateBytes(count * 8);
		byte* from = Slot(first);
		uint bytes = (uint)(Slot(last) - from);
		Buffer.MemoryCopy(from, storage, count * 8, bytes);
		SetSlot(o, storage);
		SetSlot((byte*)o + 4, storage + bytes);
		SetSlot((byte*)o + 8, storage + count * 8);
	}

	/// <summary>
	/// vector&lt;double&gt; のコピー構築 (vector&lt;vector&lt;double&gt;&gt; の要素として)。
	/// </summary>
	static void DoubleVectorCopy(byte* slot, byte* value)
	{
		SetSlot(slot, null);
		SetSlot(slot + 4, null);
		SetSlot(slot + 8, null);
		DoubleVectorConstructFromRange((std.DoubleVector*)slot, (uint)(Slot(value + 4) - Slot(value)) / 8, (double**)value, (double**)(value + 4));
	}

	internal static std.DoubleVector* DoubleVectorVectorEmplaceReallocate(std.DoubleVectorVector* o, std.DoubleVector* where, std.DoubleVector* value) => (std.DoubleVector*)EmplaceReallocate(o, (byte*)where, value, 12, &DoubleVectorCopy);

	/// <summary>
	/// List&lt;int&gt; → std::vector&lt;int&gt;: 中身を空にしてから順に push_back する。
	/// </summary>
	internal static void IntVectorAssignFromList(std.Int32Vector* o, List<int> values)
	{
		SetSlot((byte*)o + 4, Slot(o));
		foreach (int value in values)
		{
			int item = value;
			IntVectorPushBack(o, &item);
		}
	}

	/// <summary>
	/// std::vector&lt;int&gt; → 新しい List&lt;int&gt;。
	/// </summary>
	internal static List<int> IntVectorToList(std.Int32Vector* o) => ReadVector<int>(o);

	internal static void DoubleVectorAssignFromList(std.DoubleVector* o, List<double> values)
	{
		SetSlot((byte*)o + 4, Slot(o));
		foreach (double value in values)
		{
			double item = value;
			DoubleVectorPushBack(o, &item);
		}
	}

	internal static List<double> DoubleVectorToList(std.DoubleVector* o) => ReadVector<double>(o);

	/// <summary>
	/// std::vector&lt;T&gt; の [first, last) を新しい List&lt;T&gt; に写す。
	/// </summary>
	static List<T> ReadVector<T>(void* o) where T : unmanaged
	{
		List<T> values = new List<T>();
		for (T* item = (T*)Slot(o); item != (T*)Slot((byte*)o + 4); item++)
		{
			values.Add(*item);
		}
		return values;
	}

	#endregion
}
