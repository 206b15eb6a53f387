/*
 * Connects native proxy objects to managed statistics settings objects, and supplies storage
 * routines for vectors of 8-byte shared-pointer elements. Each proxy accessor finds its managed
 * object through the GcRoot at ManagedObjectOffset inside the proxy, casts it to the expected
 * type, and reads or writes one property. Native strings are turned into managed strings by
 * AnsiToString, and colour arrays pass through CopyShortArrayToBuffer or CalcValuePtr. The vector
 * routines share one layout of three 32-bit words: the first element, the end of the used
 * elements, and the end of the reserved storage. SharedPtrVectorAllocate,
 * SharedPtrVectorCalculateGrowth, SharedPtrVectorEmplaceBack, SharedPtrVectorMoveToEnd and
 * SharedPtrVectorDestroyRange build, grow and release that storage, with a parallel set for the
 * Frequency and the Frequencies element types.
 */
using System.Runtime.InteropServices;

internal partial class Module1
{
	/// <summary>
	/// Returns a block sized for _Count elements of 8 bytes each, for the ExistingData element
	/// type. The allocator argument o is never read, so any allocator pointer gives the same
	/// result.
	/// </summary>
	internal unsafe static std.ExistingDataSharedPtr* SharedPtrVectorAllocate(std.ExistingDataPtrVectorAllocator* o, uint _Count)
	{
		// Counts above 536870911 go to ThrowVectorTooLong first, because count * 8 must fit in 32 bits (536870911
		// * 8 = 4294967288).
		if (_Count > 536870911u)
		{
			ThrowVectorTooLong();
		}
		// Shifting left by 3 multiplies by the 8-byte element size, so 100 elements give 800 bytes
		// and 512 elements give 4096 bytes.
		uint num = _Count << 3;
		void* pointer;
		// A zero count asks for no memory and yields a null pointer rather than a zero-byte block.
		if (num == 0u)
		{
			pointer = null;
		}
		else if (num >= 4096u)
		{
			// Blocks of 4096 bytes or more come from AllocateAligned and smaller ones from new, so whatever
			// frees this block must use the matching path for its size.
			pointer = AllocateAligned(num);
		}
		else
		{
			// Here 100 elements (800 bytes) take the @new path, while 512 elements (4096 bytes)
			// would have gone to AllocateAligned.
			pointer = @new(num);
		}
		return (std.ExistingDataSharedPtr*)pointer;
	}

	/// <summary>
	/// The proxies in this file keep the managed object's handle at offset 4. GetObject resolves that
	/// handle and the cast picks the settings type. A proxy wrapping some other type makes the cast
	/// throw InvalidCastException.
	/// </summary>
	internal unsafe static int ExistingDataGetDataType(Dorlania.CYTETEC.PrintCreator.Statistics.CExistingDataProxy* o)
	{
		// The value is read from the managed object on each call and is not stored in the proxy. A
		// write through ExistingDataSetDataType is therefore seen by the next read.
		return ((Dorlania.CYTETEC.PrintCreator.Statistics.ExistingData)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).DataType;
	}

	/// <summary>
	/// The int goes straight to the managed DataType property, with no range check on this side.
	/// </summary>
	internal unsafe static void ExistingDataSetDataType(Dorlania.CYTETEC.PrintCreator.Statistics.CExistingDataProxy* o, int dataType)
	{
		((Dorlania.CYTETEC.PrintCreator.Statistics.ExistingData)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).DataType = dataType;
	}

	/// <summary>
	/// Both the pointer and the length are taken through a cast to CSimpleStringT. This method only
	/// reads the native string, and the managed ObjectName receives the converted copy.
	/// </summary>
	internal unsafe static void ExistingDataSetObjectName(Dorlania.CYTETEC.PrintCreator.Statistics.CExistingDataProxy* o, ATL.CStringT* objectName)
	{
		// The managed string is built from the native string's pointer (CStringGetString) and its length (CStringGetLength),
		// so embedded content is copied as is and not cut at the first zero.
		string value = AnsiToString(CStringGetString((ATL.CSimpleStringT*)objectName), (uint)CStringGetLength((ATL.CSimpleStringT*)objectName));
		((Dorlania.CYTETEC.PrintCreator.Statistics.ExistingData)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).ObjectName = value;
	}

	/// <summary>
	/// This is the same conversion as ExistingDataSetObjectName: the native pointer and length go
	/// into AnsiToString, and the result is assigned to the managed FontSizePair's DispSize.
	/// </summary>
	internal unsafe static void FontSizePairSetDispSize(Dorlania.CYTETEC.PrintCreator.Statistics.CFontSizePairProxy* o, ATL.CStringT* dispSize)
	{
		string value = AnsiToString(CStringGetString((ATL.CSimpleStringT*)dispSize), (uint)CStringGetLength((ATL.CSimpleStringT*)dispSize));
		((Dorlania.CYTETEC.PrintCreator.Statistics.FontSizePair)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).DispSize = value;
	}

	/// <summary>
	/// The float is returned as the managed Value property holds it, with no conversion.
	/// </summary>
	internal unsafe static float FontSizePairGetValue(Dorlania.CYTETEC.PrintCreator.Statistics.CFontSizePairProxy* o)
	{
		return ((Dorlania.CYTETEC.PrintCreator.Statistics.FontSizePair)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).Value;
	}

	/// <summary>
	/// The managed Value is overwritten with the float exactly as passed, with no clamping.
	/// </summary>
	internal unsafe static void FontSizePairSetValue(Dorlania.CYTETEC.PrintCreator.Statistics.CFontSizePairProxy* o, float value)
	{
		((Dorlania.CYTETEC.PrintCreator.Statistics.FontSizePair)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).Value = value;
	}

	/// <summary>
	/// The native string is converted with its explicit length, as in ExistingDataSetObjectName,
	/// and then stored as the managed FrequenciesName.
	/// </summary>
	internal unsafe static void FrequenciesSetFrequenciesName(Dorlania.CYTETEC.PrintCreator.Statistics.CFrequenciesProxy* o, ATL.CStringT* frequenciesName)
	{
		string value = AnsiToString(CStringGetString((ATL.CSimpleStringT*)frequenciesName), (uint)CStringGetLength((ATL.CSimpleStringT*)frequenciesName));
		((Dorlania.CYTETEC.PrintCreator.Statistics.Frequencies)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).FrequenciesName = value;
	}

	/// <summary>
	/// The second word of the 8-byte element is handed to SharedPtrDecrementReference only when it is non-zero, so an
	/// element that was moved from or never set releases nothing.
	/// </summary>
	internal unsafe static void DestroySharedPtr(std.FrequencyPtrVectorSharedPtr* o)
	{
		// Only the second word is read. Neither word of the element is cleared afterwards, so its
		// bytes still hold their old values when this returns.
		uint num = *(uint*)((byte*)o + 4);
		if (num != 0u)
		{
			SharedPtrDecrementReference(num);
		}
	}

	/// <summary>
	/// This is the same release rule as the overload above, applied to a single
	/// std.FrequencySharedPtr: a non-zero second word is handed to SharedPtrDecrementReference and
	/// nothing else changes.
	/// </summary>
	internal unsafe static void DestroySharedPtr(std.FrequencySharedPtr* o)
	{
		uint num = *(uint*)((byte*)o + 4);
		if (num != 0u)
		{
			SharedPtrDecrementReference(num);
		}
	}

	/// <summary>
	/// Word 0 of the vector is its first element, word 4 is the end of the used elements, and word
	/// 8 is the end of the reserved storage. SharedPtrVectorCalculateGrowth reads words 0 and 8 the
	/// same way. The return value points at the element just added.
	/// </summary>
	internal unsafe static std.FrequencySharedPtr* SharedPtrVectorEmplaceBack(std.FrequencyPtrVector* o, std.FrequencySharedPtr* r)
	{
		// This address is both where the new element is built and the word that is later advanced
		// past it.
		byte* ptr = (byte*)o + 4;
		uint num = *(uint*)ptr;
		// Space remains while the end-of-used word differs from the end-of-storage word. An empty
		// vector whose words are all zero also counts as full and goes to reallocation.
		if (num != *(uint*)((byte*)o + 8))
		{
			std.FrequencySharedPtr** ptr2 = (std.FrequencySharedPtr**)ptr;
			// The element is built from r at the current end before the end word moves. If
			// SharedPtrCopyConstruct throws, the vector still lists only its old elements.
			SharedPtrCopyConstruct(*ptr2, r);
			// Adding 2 to an int pointer steps 8 bytes, exactly one element, so an end at 0x1000
			// becomes 0x1008.
			int* ptr3 = (int*)(*ptr2);
			std.FrequencySharedPtr* result = (std.FrequencySharedPtr*)ptr3;
			*ptr2 = (std.FrequencySharedPtr*)(ptr3 + 2);
			// The old end is returned, and it now holds the new element.
			return result;
		}
		// When storage is full, SharedPtrVectorEmplaceReallocate takes the current end as the insertion point and handles
		// reallocation.
		return SharedPtrVectorEmplaceReallocate(o, num, r);
	}

	/// <summary>
	/// The pointer at offset 12 is owned by this object. Its contents are torn down by SharedPtrVectorTidy before
	/// the 12-byte block itself is freed, and that order must stay.
	/// </summary>
	internal unsafe static void DestroySharedPtrVectorHolder(std.FrequencyPtrVectorHolder* o)
	{
		// The vector pointer is the holder's fourth 32-bit word. A null there means no vector is
		// owned, and the method does nothing.
		std.FrequencyPtrVector* ptr = *(std.FrequencyPtrVector**)((byte*)o + 12);
		if (ptr != null)
		{
			SharedPtrVectorTidy(ptr);
			// The 12 bytes are the vector object's three words (first, end, end of storage). The
			// holder itself is not freed here.
			delete(ptr, 12u);
		}
	}

	/// <summary>
	/// This is the same teardown as DestroySharedPtrVectorHolder, with the owned pointer at offset 0 instead of 12.
	/// </summary>
	internal unsafe static void DestroySharedPtrVectorPointer(std.FrequencyPtrVectorPointer* o)
	{
		// The owned vector pointer is the first word of this object. A null pointer skips both the
		// tidy and the delete.
		std.FrequencyPtrVector* ptr = *(std.FrequencyPtrVector**)o;
		if (ptr != null)
		{
			SharedPtrVectorTidy(ptr);
			// As in the holder teardown, only the 12-byte vector object is deleted here, after
			// SharedPtrVectorTidy has run on it.
			delete(ptr, 12u);
		}
	}

	/// <summary>
	/// The body is empty, so there is nothing to release for this type.
	/// </summary>
	internal unsafe static void DestroyTrivial(std.FrequencyPtrVectorTrivial* o)
	{
	}

	/// <summary>
	/// Unlike DestroySharedPtrVectorHolder for the same type, this overload releases nothing. Which
	/// of the two a caller picks decides whether the owned vector is torn down.
	/// </summary>
	internal unsafe static void DestroyTrivial(std.FrequencyPtrVectorHolder* o)
	{
	}

	/// <summary>
	/// Returns a new capacity in elements for a vector that must hold at least _Newsize elements.
	/// The current capacity grows by half and is bounded by SharedPtrVectorMaxSize.
	/// </summary>
	internal unsafe static uint SharedPtrVectorCalculateGrowth(std.FrequencyPtrVector* o, uint _Newsize)
	{
		// Capacity in elements is (end of storage minus first) / 8. Storage from 0x1000 to 0x1050
		// is 80 bytes, so the capacity is 10 elements.
		uint num = ((uint)((byte*)(*(int*)((byte*)o + 8)) - (byte*)(*(int*)o)) >> 3);
		uint num2 = SharedPtrVectorMaxSize(o);
		// Half the capacity, rounded down: a capacity of 10 gives 5, and a capacity of 1 gives 0.
		uint num3 = num >> 1;
		// The comparison is written as a subtraction so that num + num/2 cannot pass the maximum.
		// Near the limit the maximum (SharedPtrVectorMaxSize) is returned instead.
		if (num <= num2 - num3)
		{
			uint num4 = num + num3;
			uint result;
			// If the growth by half falls short of the requested size, the request wins. Capacity
			// 10 with _Newsize 11 gives 15, and with _Newsize 20 gives 20. Capacity 0 with
			// _Newsize 1 gives 0 + 0, which is below 1, so the result is 1.
			if (num4 < _Newsize)
			{
				result = _Newsize;
			}
			else
			{
				result = num4;
			}
			return result;
		}
		// Take a capacity of 400000000: half is 200000000, the maximum minus half is 336870911,
		// and the capacity is above that. So 536870911 is returned whatever _Newsize is.
		return num2;
	}

	internal unsafe static uint SharedPtrVectorMaxSize(std.FrequencyPtrVector* o)
	{
		// This is the limit SharedPtrVectorAllocate checks, so no growth step asks for more
		// elements than the allocator accepts.
		return 536870911u;
	}

	/// <summary>
	/// The cursor's word 0 is where its range starts, and word 4 is the next free slot. Each call
	/// fills that slot and advances the cursor by one element, extending the range that
	/// SharedPtrVectorDestroyRange releases.
	/// </summary>
	internal unsafe static void SharedPtrVectorMoveToEnd(std.FrequencyPtrVectorCursor* o, std.FrequencySharedPtr* r)
	{
		// The destination's old words are overwritten without being released. After the copy, r's
		// words are zeroed, so a later DestroySharedPtr on r releases nothing. No reference count
		// changes during the move.
		std.FrequencySharedPtr* ptr = *(std.FrequencySharedPtr**)((byte*)o + 4);
		*(int*)ptr = 0;
		*(int*)((byte*)ptr + 4) = 0;
		*(int*)ptr = *(int*)r;
		*(int*)((byte*)ptr + 4) = *(int*)((byte*)r + 4);
		*(int*)r = 0;
		*(int*)((byte*)r + 4) = 0;
		*(int*)((byte*)o + 4) += 8;
	}

	/// <summary>
	/// Every element from the cursor's start (word 0) up to its current position (word 4) is
	/// released, one 8-byte step at a time. The storage and the cursor words are left as they are.
	/// </summary>
	internal unsafe static void SharedPtrVectorDestroyRange(std.FrequencyPtrVectorCursor* o)
	{
		std.FrequencySharedPtr* ptr = *(std.FrequencySharedPtr**)((byte*)o + 4);
		std.FrequencySharedPtr* ptr2 = *(std.FrequencySharedPtr**)o;
		// Equal start and position means nothing was built, so no element is visited.
		if (ptr2 != ptr)
		{
			do
			{
				uint num = *(uint*)((byte*)ptr2 + 4);
				// This is the same rule as DestroySharedPtr: an element whose second word is zero,
				// such as a moved-from one, releases nothing.
				if (num != 0u)
				{
					SharedPtrDecrementReference(num);
				}
				// With a start of 0x2000 and a position of 0x2018, the loop visits 0x2000, 0x2008
				// and 0x2010, which is three elements.
				ptr2 = (std.FrequencySharedPtr*)((byte*)ptr2 + 8);
			}
			while (ptr2 != ptr);
		}
	}

	/// <summary>
	/// This is the same sizing rule as SharedPtrVectorAllocate: at most 536870911 elements of 8 bytes, null for zero,
	/// and AllocateAligned from 4096 bytes up.
	/// </summary>
	internal unsafe static std.FrequencySharedPtr* SharedPtrVectorAllocate(std.FrequencyPtrVectorAllocator* o, uint _Count)
	{
		if (_Count > 536870911u)
		{
			ThrowVectorTooLong();
		}
		// For example, 600 elements give 4800 bytes. That reaches 4096, so the block comes from
		// AllocateAligned.
		uint num = _Count << 3;
		void* pointer;
		if (num == 0u)
		{
			pointer = null;
		}
		else if (num >= 4096u)
		{
			pointer = AllocateAligned(num);
		}
		else
		{
			pointer = @new(num);
		}
		return (std.FrequencySharedPtr*)pointer;
	}

	/// <summary>
	/// The FrequencyDataName string is converted with its explicit length, as in
	/// ExistingDataSetObjectName, before the managed setter runs.
	/// </summary>
	internal unsafe static void FrequencyDataSetFrequencyDataName(Dorlania.CYTETEC.PrintCreator.Statistics.CFrequencyDataProxy* o, ATL.CStringT* frequencyDataName)
	{
		string value = AnsiToString(CStringGetString((ATL.CSimpleStringT*)frequencyDataName), (uint)CStringGetLength((ATL.CSimpleStringT*)frequencyDataName));
		((Dorlania.CYTETEC.PrintCreator.Statistics.FrequencyData)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).FrequencyDataName = value;
	}

	/// <summary>
	/// This is the same release as the other DestroySharedPtr overloads. Only a non-zero second
	/// word is passed to SharedPtrDecrementReference, and the element is not cleared.
	/// </summary>
	internal unsafe static void DestroySharedPtr(std.FrequenciesPtrVectorSharedPtr* o)
	{
		uint num = *(uint*)((byte*)o + 4);
		if (num != 0u)
		{
			SharedPtrDecrementReference(num);
		}
	}

	/// <summary>
	/// This is the same append path as SharedPtrVectorEmplaceBack for std.FrequenciesSharedPtr elements. While capacity remains, the element
	/// is built at the end and the end moves up 8 bytes. Otherwise SharedPtrVectorEmplaceReallocate reallocates.
	/// </summary>
	internal unsafe static std.FrequenciesSharedPtr* SharedPtrVectorEmplaceBack(std.FrequenciesPtrVector* o, std.FrequenciesSharedPtr* r)
	{
		byte* ptr = (byte*)o + 4;
		uint num = *(uint*)ptr;
		if (num != *(uint*)((byte*)o + 8))
		{
			std.FrequenciesSharedPtr** ptr2 = (std.FrequenciesSharedPtr**)ptr;
			// As in the Frequency overload, the element is built before the end word moves. If
			// SharedPtrCopyConstruct throws, the used range is unchanged.
			SharedPtrCopyConstruct(*ptr2, r);
			int* ptr3 = (int*)(*ptr2);
			std.FrequenciesSharedPtr* result = (std.FrequenciesSharedPtr*)ptr3;
			*ptr2 = (std.FrequenciesSharedPtr*)(ptr3 + 2);
			return result;
		}
		return SharedPtrVectorEmplaceReallocate(o, num, r);
	}

	/// <summary>
	/// The owned pointer is at offset 12. SharedPtrVectorTidy must run before the 12-byte block is deleted.
	/// </summary>
	internal unsafe static void DestroySharedPtrVectorHolder(std.FrequenciesPtrVectorHolder* o)
	{
		// A null vector pointer at offset 12 makes this a no-op.
		std.FrequenciesPtrVector* ptr = *(std.FrequenciesPtrVector**)((byte*)o + 12);
		if (ptr != null)
		{
			SharedPtrVectorTidy(ptr);
			// 12 bytes is the vector object's three 32-bit words. The holder itself stays
			// allocated.
			delete(ptr, 12u);
		}
	}

	/// <summary>
	/// This is the same teardown as DestroySharedPtrVectorHolder, with the owned pointer at offset 0.
	/// </summary>
	internal unsafe static void DestroySharedPtrVectorPointer(std.FrequenciesPtrVectorPointer* o)
	{
		// The owned pointer is the first word here. Null skips the teardown.
		std.FrequenciesPtrVector* ptr = *(std.FrequenciesPtrVector**)o;
		if (ptr != null)
		{
			SharedPtrVectorTidy(ptr);
			delete(ptr, 12u);
		}
	}

	/// <summary>
	/// This releases nothing, unlike DestroySharedPtrVectorHolder for the same type, which tidies
	/// and deletes the owned vector.
	/// </summary>
	internal unsafe static void DestroyTrivial(std.FrequenciesPtrVectorHolder* o)
	{
	}

	/// <summary>
	/// This is the same growth rule as SharedPtrVectorCalculateGrowth: capacity * 1.5 with _Newsize as the floor, so 10
	/// becomes 15. Near the limit it is capped at SharedPtrVectorMaxSize.
	/// </summary>
	internal unsafe static uint SharedPtrVectorCalculateGrowth(std.FrequenciesPtrVector* o, uint _Newsize)
	{
		// Words 8 and 0 are the end of storage and the first element, as in the Frequency
		// overload, so the capacity is counted in 8-byte elements.
		uint num = ((uint)((byte*)(*(int*)((byte*)o + 8)) - (byte*)(*(int*)o)) >> 3);
		uint num2 = SharedPtrVectorMaxSize(o);
		uint num3 = num >> 1;
		if (num <= num2 - num3)
		{
			uint num4 = num + num3;
			uint result;
			if (num4 < _Newsize)
			{
				result = _Newsize;
			}
			else
			{
				result = num4;
			}
			return result;
		}
		// A capacity of 358000000 has half 179000000, and the maximum minus that is 357870911,
		// which is below the capacity. So the maximum 536870911 is returned.
		return num2;
	}

	internal unsafe static uint SharedPtrVectorMaxSize(std.FrequenciesPtrVector* o)
	{
		// This matches the count checked by SharedPtrVectorAllocate for this element type.
		return 536870911u;
	}

	internal unsafe static void SharedPtrVectorMoveToEnd(std.FrequenciesPtrVectorCursor* o, std.FrequenciesSharedPtr* r)
	{
		// The slot at the cursor position is overwritten without any release. r is zeroed
		// afterwards, so only the slot refers to the reference, and the cursor then moves on 8
		// bytes.
		std.FrequenciesSharedPtr* ptr = *(std.FrequenciesSharedPtr**)((byte*)o + 4);
		*(int*)ptr = 0;
		*(int*)((byte*)ptr + 4) = 0;
		*(int*)ptr = *(int*)r;
		*(int*)((byte*)ptr + 4) = *(int*)((byte*)r + 4);
		*(int*)r = 0;
		*(int*)((byte*)r + 4) = 0;
		*(int*)((byte*)o + 4) += 8;
	}

	/// <summary>
	/// The element range runs from the cursor start to the current position. Storage is not freed
	/// and the cursor words are not reset.
	/// </summary>
	internal unsafe static void SharedPtrVectorDestroyRange(std.FrequenciesPtrVectorCursor* o)
	{
		std.FrequenciesSharedPtr* ptr = *(std.FrequenciesSharedPtr**)((byte*)o + 4);
		std.FrequenciesSharedPtr* ptr2 = *(std.FrequenciesSharedPtr**)o;
		// When start equals the position, nothing has been built and the loop is skipped.
		if (ptr2 != ptr)
		{
			do
			{
				uint num = *(uint*)((byte*)ptr2 + 4);
				if (num != 0u)
				{
					SharedPtrDecrementReference(num);
				}
				// Each step moves one 8-byte element until the pointer reaches the cursor position
				// exactly.
				ptr2 = (std.FrequenciesSharedPtr*)((byte*)ptr2 + 8);
			}
			while (ptr2 != ptr);
		}
	}

	/// <summary>
	/// This has the same limits as SharedPtrVectorAllocate: the count is checked against 536870911, a zero count gives
	/// null, and blocks of 4096 bytes or more come from AllocateAligned.
	/// </summary>
	internal unsafe static std.FrequenciesSharedPtr* SharedPtrVectorAllocate(std.FrequenciesPtrVectorAllocator* o, uint _Count)
	{
		if (_Count > 536870911u)
		{
			ThrowVectorTooLong();
		}
		// 511 elements give 4088 bytes and use @new, while 512 elements give 4096 bytes and use
		// AllocateAligned.
		uint num = _Count << 3;
		void* pointer;
		if (num == 0u)
		{
			pointer = null;
		}
		else if (num >= 4096u)
		{
			pointer = AllocateAligned(num);
		}
		else
		{
			pointer = @new(num);
		}
		return (std.FrequenciesSharedPtr*)pointer;
	}

	/// <summary>
	/// The int is read from the managed Frequency on each call, with no conversion.
	/// </summary>
	internal unsafe static int FrequencyGetFrequenciesData(Dorlania.CYTETEC.PrintCreator.Statistics.CFrequencyProxy* o)
	{
		return ((Dorlania.CYTETEC.PrintCreator.Statistics.Frequency)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).FrequenciesData;
	}

	/// <summary>
	/// The int is stored into the managed FrequenciesData as passed, with no check.
	/// </summary>
	internal unsafe static void FrequencySetFrequenciesData(Dorlania.CYTETEC.PrintCreator.Statistics.CFrequencyProxy* o, int frequenciesData)
	{
		((Dorlania.CYTETEC.PrintCreator.Statistics.Frequency)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).FrequenciesData = frequenciesData;
	}

	/// <summary>
	/// ClassMinVal, ClassMaxVal and ClassRange travel as doubles in both directions, with no
	/// conversion or check on this side.
	/// </summary>
	internal unsafe static double FrequencyTableDispGetClassMinVal(Dorlania.CYTETEC.PrintCreator.Statistics.CFrequencyTableDispProxy* o)
	{
		return ((Dorlania.CYTETEC.PrintCreator.Statistics.FrequencyTableDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).ClassMinVal;
	}

	/// <summary>
	/// No relation between the minimum, the maximum and the range is checked here, and each setter
	/// writes its own property alone.
	/// </summary>
	internal unsafe static void FrequencyTableDispSetClassMinVal(Dorlania.CYTETEC.PrintCreator.Statistics.CFrequencyTableDispProxy* o, double classMinVal)
	{
		((Dorlania.CYTETEC.PrintCreator.Statistics.FrequencyTableDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).ClassMinVal = classMinVal;
	}

	internal unsafe static double FrequencyTableDispGetClassMaxVal(Dorlania.CYTETEC.PrintCreator.Statistics.CFrequencyTableDispProxy* o)
	{
		return ((Dorlania.CYTETEC.PrintCreator.Statistics.FrequencyTableDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).ClassMaxVal;
	}

	internal unsafe static void FrequencyTableDispSetClassMaxVal(Dorlania.CYTETEC.PrintCreator.Statistics.CFrequencyTableDispProxy* o, double classMaxVal)
	{
		((Dorlania.CYTETEC.PrintCreator.Statistics.FrequencyTableDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).ClassMaxVal = classMaxVal;
	}

	internal unsafe static double FrequencyTableDispGetClassRange(Dorlania.CYTETEC.PrintCreator.Statistics.CFrequencyTableDispProxy* o)
	{
		return ((Dorlania.CYTETEC.PrintCreator.Statistics.FrequencyTableDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).ClassRange;
	}

	internal unsafe static void FrequencyTableDispSetClassRange(Dorlania.CYTETEC.PrintCreator.Statistics.CFrequencyTableDispProxy* o, double classRange)
	{
		((Dorlania.CYTETEC.PrintCreator.Statistics.FrequencyTableDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).ClassRange = classRange;
	}

	/// <summary>
	/// UnmanagedType.U1 makes the bool cross as a single byte, 1 for true and 0 for false, and not
	/// as a 4-byte value.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool FrequencyTableDispGetFlgDiscrete(Dorlania.CYTETEC.PrintCreator.Statistics.CFrequencyTableDispProxy* o)
	{
		return ((Dorlania.CYTETEC.PrintCreator.Statistics.FrequencyTableDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).FlgDiscrete;
	}

	/// <summary>
	/// The incoming flag is also read as one byte. The managed property receives false only when
	/// that byte is 0.
	/// </summary>
	internal unsafe static void FrequencyTableDispSetFlgDiscrete(Dorlania.CYTETEC.PrintCreator.Statistics.CFrequencyTableDispProxy* o, [MarshalAs(UnmanagedType.U1)] bool flgDiscrete)
	{
		((Dorlania.CYTETEC.PrintCreator.Statistics.FrequencyTableDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).FlgDiscrete = flgDiscrete;
	}

	/// <summary>
	/// Line styles are plain ints passed through unchanged in both directions.
	/// </summary>
	internal unsafe static int FrequencyTableDispGetMajorLineStyle(Dorlania.CYTETEC.PrintCreator.Statistics.CFrequencyTableDispProxy* o)
	{
		return ((Dorlania.CYTETEC.PrintCreator.Statistics.FrequencyTableDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).MajorLineStyle;
	}

	internal unsafe static void FrequencyTableDispSetMajorLineStyle(Dorlania.CYTETEC.PrintCreator.Statistics.CFrequencyTableDispProxy* o, int majorLineStyle)
	{
		((Dorlania.CYTETEC.PrintCreator.Statistics.FrequencyTableDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).MajorLineStyle = majorLineStyle;
	}

	internal unsafe static int FrequencyTableDispGetMidLineStyle(Dorlania.CYTETEC.PrintCreator.Statistics.CFrequencyTableDispProxy* o)
	{
		return ((Dorlania.CYTETEC.PrintCreator.Statistics.FrequencyTableDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).MidLineStyle;
	}

	internal unsafe static void FrequencyTableDispSetMidLineStyle(Dorlania.CYTETEC.PrintCreator.Statistics.CFrequencyTableDispProxy* o, int midLineStyle)
	{
		((Dorlania.CYTETEC.PrintCreator.Statistics.FrequencyTableDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).MidLineStyle = midLineStyle;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool FrequencyTableDispGetFlgTableTitleDisplay(Dorlania.CYTETEC.PrintCreator.Statistics.CFrequencyTableDispProxy* o)
	{
		return ((Dorlania.CYTETEC.PrintCreator.Statistics.FrequencyTableDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).FlgTableTitleDisplay;
	}

	internal unsafe static void FrequencyTableDispSetFlgTableTitleDisplay(Dorlania.CYTETEC.PrintCreator.Statistics.CFrequencyTableDispProxy* o, [MarshalAs(UnmanagedType.U1)] bool flgTableTitleDisplay)
	{
		((Dorlania.CYTETEC.PrintCreator.Statistics.FrequencyTableDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).FlgTableTitleDisplay = flgTableTitleDisplay;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool FrequencyTableDispGetFlgClassUnitDisplay(Dorlania.CYTETEC.PrintCreator.Statistics.CFrequencyTableDispProxy* o)
	{
		return ((Dorlania.CYTETEC.PrintCreator.Statistics.FrequencyTableDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).FlgClassUnitDisplay;
	}

	internal unsafe static void FrequencyTableDispSetFlgClassUnitDisplay(Dorlania.CYTETEC.PrintCreator.Statistics.CFrequencyTableDispProxy* o, [MarshalAs(UnmanagedType.U1)] bool flgClassUnitDisplay)
	{
		((Dorlania.CYTETEC.PrintCreator.Statistics.FrequencyTableDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).FlgClassUnitDisplay = flgClassUnitDisplay;
	}

	/// <summary>
	/// The column name is converted with its explicit length and then assigned, as in the other
	/// string setters in this file.
	/// </summary>
	internal unsafe static void FrequencyTableDispSetClassColName(Dorlania.CYTETEC.PrintCreator.Statistics.CFrequencyTableDispProxy* o, ATL.CStringT* classColName)
	{
		string value = AnsiToString(CStringGetString((ATL.CSimpleStringT*)classColName), (uint)CStringGetLength((ATL.CSimpleStringT*)classColName));
		((Dorlania.CYTETEC.PrintCreator.Statistics.FrequencyTableDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).ClassColName = value;
	}

	/// <summary>
	/// The unit text goes through the same pointer-plus-length conversion, so an empty native
	/// string gives an empty managed one of length 0.
	/// </summary>
	internal unsafe static void FrequencyTableDispSetClassColUnit(Dorlania.CYTETEC.PrintCreator.Statistics.CFrequencyTableDispProxy* o, ATL.CStringT* classColUnit)
	{
		string value = AnsiToString(CStringGetString((ATL.CSimpleStringT*)classColUnit), (uint)CStringGetLength((ATL.CSimpleStringT*)classColUnit));
		((Dorlania.CYTETEC.PrintCreator.Statistics.FrequencyTableDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).ClassColUnit = value;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool FrequencyTableDispGetFlgClassValueDisplay(Dorlania.CYTETEC.PrintCreator.Statistics.CFrequencyTableDispProxy* o)
	{
		return ((Dorlania.CYTETEC.PrintCreator.Statistics.FrequencyTableDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).FlgClassValueDisplay;
	}

	internal unsafe static void FrequencyTableDispSetFlgClassValueDisplay(Dorlania.CYTETEC.PrintCreator.Statistics.CFrequencyTableDispProxy* o, [MarshalAs(UnmanagedType.U1)] bool flgClassValueDisplay)
	{
		((Dorlania.CYTETEC.PrintCreator.Statistics.FrequencyTableDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).FlgClassValueDisplay = flgClassValueDisplay;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool FrequencyTableDispGetFlgFrequencyDisplay(Dorlania.CYTETEC.PrintCreator.Statistics.CFrequencyTableDispProxy* o)
	{
		return ((Dorlania.CYTETEC.PrintCreator.Statistics.FrequencyTableDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).FlgFrequencyDisplay;
	}

	internal unsafe static void FrequencyTableDispSetFlgFrequencyDisplay(Dorlania.CYTETEC.PrintCreator.Statistics.CFrequencyTableDispProxy* o, [MarshalAs(UnmanagedType.U1)] bool flgFrequencyDisplay)
	{
		((Dorlania.CYTETEC.PrintCreator.Statistics.FrequencyTableDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).FlgFrequencyDisplay = flgFrequencyDisplay;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool FrequencyTableDispGetFlgFrequencyUnitDisplay(Dorlania.CYTETEC.PrintCreator.Statistics.CFrequencyTableDispProxy* o)
	{
		return ((Dorlania.CYTETEC.PrintCreator.Statistics.FrequencyTableDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).FlgFrequencyUnitDisplay;
	}

	internal unsafe static void FrequencyTableDispSetFlgFrequencyUnitDisplay(Dorlania.CYTETEC.PrintCreator.Statistics.CFrequencyTableDispProxy* o, [MarshalAs(UnmanagedType.U1)] bool flgFrequencyUnitDisplay)
	{
		((Dorlania.CYTETEC.PrintCreator.Statistics.FrequencyTableDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).FlgFrequencyUnitDisplay = flgFrequencyUnitDisplay;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool FrequencyTableDispGetFlgFrequencyNameDisplay(Dorlania.CYTETEC.PrintCreator.Statistics.CFrequencyTableDispProxy* o)
	{
		return ((Dorlania.CYTETEC.PrintCreator.Statistics.FrequencyTableDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).FlgFrequencyNameDisplay;
	}

	internal unsafe static void FrequencyTableDispSetFlgFrequencyNameDisplay(Dorlania.CYTETEC.PrintCreator.Statistics.CFrequencyTableDispProxy* o, [MarshalAs(UnmanagedType.U1)] bool flgFrequencyNameDisplay)
	{
		((Dorlania.CYTETEC.PrintCreator.Statistics.FrequencyTableDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).FlgFrequencyNameDisplay = flgFrequencyNameDisplay;
	}

	/// <summary>
	/// The frequency column name is converted with its length, as for ClassColName.
	/// </summary>
	internal unsafe static void FrequencyTableDispSetFrequencyColName(Dorlania.CYTETEC.PrintCreator.Statistics.CFrequencyTableDispProxy* o, ATL.CStringT* frequencyColName)
	{
		string value = AnsiToString(CStringGetString((ATL.CSimpleStringT*)frequencyColName), (uint)CStringGetLength((ATL.CSimpleStringT*)frequencyColName));
		((Dorlania.CYTETEC.PrintCreator.Statistics.FrequencyTableDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).FrequencyColName = value;
	}

	internal unsafe static void FrequencyTableDispSetFrequencyColUnit(Dorlania.CYTETEC.PrintCreator.Statistics.CFrequencyTableDispProxy* o, ATL.CStringT* frequencyColUnit)
	{
		string value = AnsiToString(CStringGetString((ATL.CSimpleStringT*)frequencyColUnit), (uint)CStringGetLength((ATL.CSimpleStringT*)frequencyColUnit));
		((Dorlania.CYTETEC.PrintCreator.Statistics.FrequencyTableDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).FrequencyColUnit = value;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool FrequencyTableDispGetFlgRelativeFrequencyDisplay(Dorlania.CYTETEC.PrintCreator.Statistics.CFrequencyTableDispProxy* o)
	{
		return ((Dorlania.CYTETEC.PrintCreator.Statistics.FrequencyTableDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).FlgRelativeFrequencyDisplay;
	}

	internal unsafe static void FrequencyTableDispSetFlgRelativeFrequencyDisplay(Dorlania.CYTETEC.PrintCreator.Statistics.CFrequencyTableDispProxy* o, [MarshalAs(UnmanagedType.U1)] bool flgRelativeFrequencyDisplay)
	{
		((Dorlania.CYTETEC.PrintCreator.Statistics.FrequencyTableDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).FlgRelativeFrequencyDisplay = flgRelativeFrequencyDisplay;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool FrequencyTableDispGetFlgClassValXFrequency(Dorlania.CYTETEC.PrintCreator.Statistics.CFrequencyTableDispProxy* o)
	{
		return ((Dorlania.CYTETEC.PrintCreator.Statistics.FrequencyTableDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).FlgClassValXFrequency;
	}

	internal unsafe static void FrequencyTableDispSetFlgClassValXFrequency(Dorlania.CYTETEC.PrintCreator.Statistics.CFrequencyTableDispProxy* o, [MarshalAs(UnmanagedType.U1)] bool flgClassValXFrequency)
	{
		((Dorlania.CYTETEC.PrintCreator.Statistics.FrequencyTableDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).FlgClassValXFrequency = flgClassValXFrequency;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool FrequencyTableDispGetFlgCumulativeFrequencyDisplay(Dorlania.CYTETEC.PrintCreator.Statistics.CFrequencyTableDispProxy* o)
	{
		return ((Dorlania.CYTETEC.PrintCreator.Statistics.FrequencyTableDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).FlgCumulativeFrequencyDisplay;
	}

	internal unsafe static void FrequencyTableDispSetFlgCumulativeFrequencyDisplay(Dorlania.CYTETEC.PrintCreator.Statistics.CFrequencyTableDispProxy* o, [MarshalAs(UnmanagedType.U1)] bool flgCumulativeFrequencyDisplay)
	{
		((Dorlania.CYTETEC.PrintCreator.Statistics.FrequencyTableDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).FlgCumulativeFrequencyDisplay = flgCumulativeFrequencyDisplay;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool FrequencyTableDispGetFlgCumulativeRelativeFrequencyDisplay(Dorlania.CYTETEC.PrintCreator.Statistics.CFrequencyTableDispProxy* o)
	{
		return ((Dorlania.CYTETEC.PrintCreator.Statistics.FrequencyTableDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).FlgCumulativeRelativeFrequencyDisplay;
	}

	internal unsafe static void FrequencyTableDispSetFlgCumulativeRelativeFrequencyDisplay(Dorlania.CYTETEC.PrintCreator.Statistics.CFrequencyTableDispProxy* o, [MarshalAs(UnmanagedType.U1)] bool flgCumulativeRelativeFrequencyDisplay)
	{
		((Dorlania.CYTETEC.PrintCreator.Statistics.FrequencyTableDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).FlgCumulativeRelativeFrequencyDisplay = flgCumulativeRelativeFrequencyDisplay;
	}

	/// <summary>
	/// Fractional digit counts are ints passed through as is, with no bounds enforced here.
	/// </summary>
	internal unsafe static int FrequencyTableDispGetClassFractionalDigit(Dorlania.CYTETEC.PrintCreator.Statistics.CFrequencyTableDispProxy* o)
	{
		return ((Dorlania.CYTETEC.PrintCreator.Statistics.FrequencyTableDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).ClassFractionalDigit;
	}

	internal unsafe static void FrequencyTableDispSetClassFractionalDigit(Dorlania.CYTETEC.PrintCreator.Statistics.CFrequencyTableDispProxy* o, int classFractionalDigit)
	{
		((Dorlania.CYTETEC.PrintCreator.Statistics.FrequencyTableDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).ClassFractionalDigit = classFractionalDigit;
	}

	internal unsafe static int FrequencyTableDispGetClassValueFractionalDigit(Dorlania.CYTETEC.PrintCreator.Statistics.CFrequencyTableDispProxy* o)
	{
		return ((Dorlania.CYTETEC.PrintCreator.Statistics.FrequencyTableDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).ClassValueFractionalDigit;
	}

	internal unsafe static void FrequencyTableDispSetClassValueFractionalDigit(Dorlania.CYTETEC.PrintCreator.Statistics.CFrequencyTableDispProxy* o, int classValueFractionalDigit)
	{
		((Dorlania.CYTETEC.PrintCreator.Statistics.FrequencyTableDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).ClassValueFractionalDigit = classValueFractionalDigit;
	}

	internal unsafe static int FrequencyTableDispGetRelativeFrequencyFractionalDigit(Dorlania.CYTETEC.PrintCreator.Statistics.CFrequencyTableDispProxy* o)
	{
		return ((Dorlania.CYTETEC.PrintCreator.Statistics.FrequencyTableDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).RelativeFrequencyFractionalDigit;
	}

	internal unsafe static void FrequencyTableDispSetRelativeFrequencyFractionalDigit(Dorlania.CYTETEC.PrintCreator.Statistics.CFrequencyTableDispProxy* o, int relativeFrequencyFractionalDigit)
	{
		((Dorlania.CYTETEC.PrintCreator.Statistics.FrequencyTableDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).RelativeFrequencyFractionalDigit = relativeFrequencyFractionalDigit;
	}

	/// <summary>
	/// Colours travel as 16-bit shorts. The getter and the setter pass the value through with no
	/// translation.
	/// </summary>
	internal unsafe static short FrequencyTableDispGetRuleLineColor(Dorlania.CYTETEC.PrintCreator.Statistics.CFrequencyTableDispProxy* o)
	{
		return ((Dorlania.CYTETEC.PrintCreator.Statistics.FrequencyTableDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).RuleLineColor;
	}

	internal unsafe static void FrequencyTableDispSetRuleLineColor(Dorlania.CYTETEC.PrintCreator.Statistics.CFrequencyTableDispProxy* o, short ruleLineColor)
	{
		((Dorlania.CYTETEC.PrintCreator.Statistics.FrequencyTableDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).RuleLineColor = ruleLineColor;
	}

	internal unsafe static short FrequencyTableDispGetHeadColor(Dorlania.CYTETEC.PrintCreator.Statistics.CFrequencyTableDispProxy* o)
	{
		return ((Dorlania.CYTETEC.PrintCreator.Statistics.FrequencyTableDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).HeadColor;
	}

	internal unsafe static void FrequencyTableDispSetHeadColor(Dorlania.CYTETEC.PrintCreator.Statistics.CFrequencyTableDispProxy* o, short headColor)
	{
		((Dorlania.CYTETEC.PrintCreator.Statistics.FrequencyTableDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).HeadColor = headColor;
	}

	internal unsafe static short FrequencyTableDispGetClassColor(Dorlania.CYTETEC.PrintCreator.Statistics.CFrequencyTableDispProxy* o)
	{
		return ((Dorlania.CYTETEC.PrintCreator.Statistics.FrequencyTableDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).ClassColor;
	}

	internal unsafe static void FrequencyTableDispSetClassColor(Dorlania.CYTETEC.PrintCreator.Statistics.CFrequencyTableDispProxy* o, short classColor)
	{
		((Dorlania.CYTETEC.PrintCreator.Statistics.FrequencyTableDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).ClassColor = classColor;
	}

	internal unsafe static short FrequencyTableDispGetClassValColor(Dorlania.CYTETEC.PrintCreator.Statistics.CFrequencyTableDispProxy* o)
	{
		return ((Dorlania.CYTETEC.PrintCreator.Statistics.FrequencyTableDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).ClassValColor;
	}

	internal unsafe static void FrequencyTableDispSetClassValColor(Dorlania.CYTETEC.PrintCreator.Statistics.CFrequencyTableDispProxy* o, short classValColor)
	{
		((Dorlania.CYTETEC.PrintCreator.Statistics.FrequencyTableDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).ClassValColor = classValColor;
	}

	/// <summary>
	/// The colour array is copied into the caller's buffer of buffLength shorts by CopyShortArrayToBuffer. The caller
	/// gets back whatever CopyShortArrayToBuffer returns.
	/// </summary>
	internal unsafe static int FrequencyTableDispGetFrequencyColor(Dorlania.CYTETEC.PrintCreator.Statistics.CFrequencyTableDispProxy* o, short* frequencyColor, int buffLength)
	{
		// The managed object is resolved once, and its FrequencyColor array is then handed with
		// the caller's buffer and length to CopyShortArrayToBuffer.
		Dorlania.CYTETEC.PrintCreator.Statistics.FrequencyTableDisp frequencyTableDisp = (Dorlania.CYTETEC.PrintCreator.Statistics.FrequencyTableDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset));
		return CopyShortArrayToBuffer(frequencyColor, buffLength, frequencyTableDisp.FrequencyColor);
	}

	/// <summary>
	/// The setting is replaced with an array that CalcValuePtr builds from length shorts at frequencyColor,
	/// so the caller keeps ownership of its buffer.
	/// </summary>
	internal unsafe static void FrequencyTableDispSetFrequencyColor(Dorlania.CYTETEC.PrintCreator.Statistics.CFrequencyTableDispProxy* o, short* frequencyColor, int length)
	{
		((Dorlania.CYTETEC.PrintCreator.Statistics.FrequencyTableDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).FrequencyColor = CalcValuePtr(frequencyColor, length);
	}

	/// <summary>
	/// This is the same buffer copy as FrequencyTableDispGetFrequencyColor, for the relative-frequency colours.
	/// </summary>
	internal unsafe static int FrequencyTableDispGetRelativeFrequencyColor(Dorlania.CYTETEC.PrintCreator.Statistics.CFrequencyTableDispProxy* o, short* relativeFrequencyColor, int buffLength)
	{
		// The RelativeFrequencyColor array is read from the managed object and copied into the
		// caller's buffer, limited by buffLength.
		Dorlania.CYTETEC.PrintCreator.Statistics.FrequencyTableDisp frequencyTableDisp = (Dorlania.CYTETEC.PrintCreator.Statistics.FrequencyTableDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset));
		return CopyShortArrayToBuffer(relativeFrequencyColor, buffLength, frequencyTableDisp.RelativeFrequencyColor);
	}

	/// <summary>
	/// This works the same way as FrequencyTableDispSetFrequencyColor: the managed property
	/// receives the array CalcValuePtr makes from length shorts at relativeFrequencyColor.
	/// </summary>
	internal unsafe static void FrequencyTableDispSetRelativeFrequencyColor(Dorlania.CYTETEC.PrintCreator.Statistics.CFrequencyTableDispProxy* o, short* relativeFrequencyColor, int length)
	{
		((Dorlania.CYTETEC.PrintCreator.Statistics.FrequencyTableDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).RelativeFrequencyColor = CalcValuePtr(relativeFrequencyColor, length);
	}

	/// <summary>
	/// This is the same buffer copy as FrequencyTableDispGetFrequencyColor, for the class-value × frequency colours.
	/// </summary>
	internal unsafe static int FrequencyTableDispGetClassValXFrequencyColor(Dorlania.CYTETEC.PrintCreator.Statistics.CFrequencyTableDispProxy* o, short* classValXFrequencyColor, int buffLength)
	{
		// ClassValXFrequencyColor goes to CopyShortArrayToBuffer with the caller's buffer and
		// buffLength, and the result is returned unchanged.
		Dorlania.CYTETEC.PrintCreator.Statistics.FrequencyTableDisp frequencyTableDisp = (Dorlania.CYTETEC.PrintCreator.Statistics.FrequencyTableDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset));
		return CopyShortArrayToBuffer(classValXFrequencyColor, buffLength, frequencyTableDisp.ClassValXFrequencyColor);
	}

	/// <summary>
	/// The setting is replaced with CalcValuePtr's array for the length shorts at
	/// classValXFrequencyColor, as in the FrequencyColor setter.
	/// </summary>
	internal unsafe static void FrequencyTableDispSetClassValXFrequencyColor(Dorlania.CYTETEC.PrintCreator.Statistics.CFrequencyTableDispProxy* o, short* classValXFrequencyColor, int length)
	{
		((Dorlania.CYTETEC.PrintCreator.Statistics.FrequencyTableDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).ClassValXFrequencyColor = CalcValuePtr(classValXFrequencyColor, length);
	}

	/// <summary>
	/// This is the same buffer copy as FrequencyTableDispGetFrequencyColor, for the cumulative-frequency colours.
	/// </summary>
	internal unsafe static int FrequencyTableDispGetCumulativeFrequencyColor(Dorlania.CYTETEC.PrintCreator.Statistics.CFrequencyTableDispProxy* o, short* cumulativeFrequencyColor, int buffLength)
	{
		// CumulativeFrequencyColor is copied into the caller's buffer in the same way, and
		// CopyShortArrayToBuffer's result is passed back.
		Dorlania.CYTETEC.PrintCreator.Statistics.FrequencyTableDisp frequencyTableDisp = (Dorlania.CYTETEC.PrintCreator.Statistics.FrequencyTableDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset));
		return CopyShortArrayToBuffer(cumulativeFrequencyColor, buffLength, frequencyTableDisp.CumulativeFrequencyColor);
	}

	/// <summary>
	/// As with the other colour setters, CalcValuePtr builds the managed array from the length
	/// shorts at cumulativeFrequencyColor.
	/// </summary>
	internal unsafe static void FrequencyTableDispSetCumulativeFrequencyColor(Dorlania.CYTETEC.PrintCreator.Statistics.CFrequencyTableDispProxy* o, short* cumulativeFrequencyColor, int length)
	{
		((Dorlania.CYTETEC.PrintCreator.Statistics.FrequencyTableDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset))).CumulativeFrequencyColor = CalcValuePtr(cumulativeFrequencyColor, length);
	}

	/// <summary>
	/// This is the same buffer copy as FrequencyTableDispGetFrequencyColor, for the cumulative relative-frequency colours.
	/// </summary>
	internal unsafe static int FrequencyTableDispGetCumulativeRelativeFrequencyColor(Dorlania.CYTETEC.PrintCreator.Statistics.CFrequencyTableDispProxy* o, short* cumulativeRelativeFrequencyColor, int buffLength)
	{
		// CumulativeRelativeFrequencyColor is read and copied into the caller's buffer of
		// buffLength shorts, and CopyShortArrayToBuffer's result is returned.
		Dorlania.CYTETEC.PrintCreator.Statistics.FrequencyTableDisp frequencyTableDisp = (Dorlania.CYTETEC.PrintCreator.Statistics.FrequencyTableDisp)GetObject((GcRoot*)((byte*)o + ManagedObjectOffset));
		return CopyShortArrayToBuffer(cumulativeRelativeFrequencyColor, buffLength, frequencyTableDisp.CumulativeRelativeFrequencyColor);
	}
}
