// 代役: Win32 の MultiByteToWideChar、msclr の ANSI→String 変換、ATL CStringT<char> (MBCS) の中身。
// CString は 4 バイトの枠 1 つで、文字データへのポインタ (m_pszData) を持つ。文字の前に x86 の CStringData
// ヘッダ {pStringMgr@-16, nDataLength@-12, nAllocLength@-8, nRefs@-4} があり、文字の後に 0 が 1 バイト付く。
// データは operator new で確保し、nRefs が 0 になれば解放する。枠が 0 のものは空文字列 (ATL の nil 文字列の代わり)。
// CString を作るには 4 バイトの枠を 0 にして CStringSetString(枠, ANSI バイト列, 長さ) を呼ぶ。
// (stand-in for MultiByteToWideChar, msclr's ANSI-to-String helper and ATL CString; x86 layout)
using System;
using System.Text;
using System.Threading;

internal unsafe partial class Module1
{
	/// <summary>
	/// Win32 MultiByteToWideChar の代役: 指定のコードページ (3 = CP_THREAD_ACP はスレッドのカルチャの ANSI
	/// コードページ) で Encoding を通して変換する。dstLen が 0 なら必要な文字数を返し、足りなければ 0 を返す。
	/// </summary>
	internal static int MultiByteToWideChar(uint codePage, uint flags, sbyte* src, int srcLen, char* dst, int dstLen)
	{
		Encoding encoding = codePage == 0 ? Encoding.Default : Encoding.GetEncoding(codePage == 3 ? Thread.CurrentThread.CurrentCulture.TextInfo.ANSICodePage : (int)codePage);
		if (srcLen < 0)
		{
			// -1: 0 終端まで (終端も含めて変換する)
			srcLen = 0;
			while (src[srcLen++] != 0)
			{
			}
		}
		if (srcLen == 0)
		{
			return 0;
		}
		int count = encoding.GetCharCount((byte*)src, srcLen);
		if (dstLen == 0)
		{
			return count;
		}
		return count > dstLen ? 0 : encoding.GetChars((byte*)src, srcLen, dst, dstLen);
	}

	/// <summary>
	/// msclr::interop::details::InternalAnsiToStringHelper: 長さ付きの ANSI バイト列を String にする。
	/// UTF-16 のバッファは char_buffer (m) に持たせ、FreeMarshalContext で解放する。
	/// </summary>
	internal static string AnsiToString(sbyte* chars, uint count)
	{
		uint size = GetWideLength(chars, count);
		uint buffer = (uint)@new(size * 2);
		try
		{
			CopyToWide((char*)buffer, size, chars, count);
			return new string((char*)buffer, 0, (int)size - 1);
		}
		finally
		{
			FreeMarshalContext((msclr.interop.details.WideCharBuffer*)&buffer);
		}
	}

	/// <summary>
	/// CSimpleStringT::GetString(): 文字データへのポインタ (空なら null)。
	/// </summary>
	internal static sbyte* CStringGetString(ATL.CSimpleStringT* s)
	{
		return (sbyte*)*(uint*)s;
	}

	/// <summary>
	/// CSimpleStringT::GetLength(): CStringData ヘッダの nDataLength。
	/// </summary>
	internal static int CStringGetLength(ATL.CSimpleStringT* s)
	{
		uint data = *(uint*)s;
		return data == 0 ? 0 : *(int*)(data - 12);
	}

	/// <summary>
	/// CSimpleStringT::SetString(): 枠の文字列を length バイトの ANSI 文字列で置き換える (新しいデータを確保し、
	/// 古いデータの参照を離す)。
	/// </summary>
	internal static void CStringSetString(ATL.CStringT* s, sbyte* chars, int length)
	{
		uint old = *(uint*)s;
		uint data = 0;
		if (length > 0)
		{
			byte* block = (byte*)@new((uint)length + 17);
			*(int*)block = 0;
			*(int*)(block + 4) = length;
			*(int*)(block + 8) = length;
			*(int*)(block + 12) = 1;
			Buffer.MemoryCopy(chars, block + 16, length, length);
			block[16 + length] = 0;
			data = (uint)(block + 16);
		}
		*(uint*)s = data;
		CStringRelease(old);
	}

	static void CStringRelease(uint data)
	{
		if (data != 0 && Interlocked.Decrement(ref *(int*)(data - 4)) <= 0)
		{
			@delete((void*)(data - 16));
		}
	}

	/// <summary>
	/// CStringT::operator=(const CStringT&amp;)。
	/// </summary>
	internal static ATL.CStringT* CStringAssign(ATL.CStringT* dst, ATL.CStringT* src)
	{
		if (*(uint*)dst != *(uint*)src)
		{
			CStringSetString(dst, CStringGetString((ATL.CSimpleStringT*)src), CStringGetLength((ATL.CSimpleStringT*)src));
		}
		return dst;
	}

	/// <summary>
	/// CStringT のコピーコンストラクタ (vector&lt;CString&gt; の空き枠に作る)。
	/// </summary>
	internal static void CStringCopyConstruct(ATL.CStringT* slot, ATL.CStringT* src)
	{
		*(uint*)slot = 0;
		CStringSetString(slot, CStringGetString((ATL.CSimpleStringT*)src), CStringGetLength((ATL.CSimpleStringT*)src));
	}

	/// <summary>
	/// CStringT のデストラクタ。
	/// </summary>
	internal static void CStringDestroy(ATL.CStringT* s)
	{
		CStringRelease(*(uint*)s);
		*(uint*)s = 0;
	}

	/// <summary>
	/// CSimpleStringT::Empty()。
	/// </summary>
	internal static void CStringEmpty(ATL.CSimpleStringT* s)
	{
		CStringDestroy((ATL.CStringT*)s);
	}
}
