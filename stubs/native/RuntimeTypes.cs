// 代役: MSVC ランタイム (STL・ATL・msclr・MFC・Win32) の型宣言。グルーはこれらをポインタとしてのみ扱い、
// 中身は x86 のレイアウトでバイトオフセットから読み書きする (名前ごとに別の型: オーバーロードが型で分かれる)。
// (stand-in for the MSVC/CRT/ATL/MFC/Win32 types the glue points at; each name is its own type)
#pragma warning disable CS8981

/// <summary>msclr gcroot&lt;Object^&gt;: GCHandle の値を持つ 4 バイトの枠</summary>
public struct p { }
/// <summary>Win32 ウィンドウハンドル</summary>
public struct HWND__ { }
/// <summary>C++/CLI の配置 new タグを持つ型 (3 つの配置 delete を分ける)</summary>
public struct c { public struct __clr_placement_new_t { } }
public struct d { public struct __clr_placement_new_t { } }
public struct e { public struct __clr_placement_new_t { } }
// MFC
public struct CObject { }
public struct CArchive { }
public struct CDumpContext { }
public struct CException { }
public struct AFX_EXCEPTION_LINK { }

namespace ATL
{
	/// <summary>CStringT&lt;char&gt;: 文字列データへのポインタ 1 語 (長さは文字の前の CStringData ヘッダ)</summary>
	public struct k { }
	/// <summary>CSimpleStringT&lt;char&gt;</summary>
	public struct ah { }
	/// <summary>CStringT&lt;char&gt; (Module1.ScatterPlotSearchAndSpr の名前)</summary>
	public struct CString { }
}

namespace msclr.interop.details
{
	/// <summary>char_buffer&lt;wchar_t&gt;: バッファのポインタ 1 語</summary>
	public struct m { }
	/// <summary>char_buffer&lt;char&gt;</summary>
	public struct n { }
}

namespace std
{
	// std::function<void(CManagedObjectProxy*, X*)> (40 バイト, impl 語は +36)
	public struct bg { } public struct bi { } public struct bk { } public struct bm { } public struct bo { }
	public struct bq { } public struct bs { } public struct bu { } public struct bw { } public struct gl { }
	public struct gw { }
	// その _Func_class 基底
	public struct ch { } public struct cg { } public struct cf { } public struct ce { } public struct cd { }
	public struct cc { } public struct cb { } public struct ca { } public struct bz { } public struct gn { }
	public struct gx { }
	// shared_ptr {ptr@0, ctrl@4}
	public struct bx { } public struct em { } public struct ep { } public struct eq { } public struct ew { }
	public struct ex { } public struct fc { } public struct fd { } public struct fe { } public struct ff { }
	public struct fg { } public struct fu { } public struct hb { } public struct he { } public struct hg { }
	public struct hq { } public struct ic { } public struct ip { } public struct iz { } public struct jf { }
	public struct ji { } public struct jp { } public struct jz { } public struct kd { } public struct kx { }
	public struct ky { } public struct l { } public struct mc { } public struct mf { } public struct mg { }
	public struct mt { } public struct mu { } public struct ne { } public struct fw { } public struct hf { }
	public struct hh { } public struct hs { } public struct ie { } public struct jr { } public struct kg { }
	public struct lt { } public struct mi { } public struct ng { } public struct ke { }
	// vector {first@0, last@4, end@8}
	public struct fv { } public struct hr { } public struct id { } public struct iq { } public struct jq { }
	public struct kf { } public struct ls { } public struct mh { } public struct mv { } public struct nf { }
	public struct gm { } public struct jj { } public struct ks { } public struct kq { }
	// アロケータ
	public struct gd { } public struct go { } public struct hz { } public struct im { } public struct iw { }
	public struct jm { } public struct jw { } public struct kl { } public struct kt { } public struct ku { }
	public struct ma { } public struct mr { } public struct nc { }
	// 構築カーソル {first@0, last@4}・反復子
	public struct ge { } public struct ia { } public struct io { } public struct ix { } public struct jn { }
	public struct jx { } public struct km { } public struct mb { } public struct ms { } public struct nd { }
	public struct kv { } public struct kr { }
	// 所有ポインタ (+12 または +0) と _Tidy_guard
	public struct gb { } public struct hx { } public struct ik { } public struct iu { } public struct jk { }
	public struct ju { } public struct kh { } public struct kj { } public struct ly { } public struct mp { }
	public struct my { } public struct nl { } public struct gc { } public struct hy { } public struct il { }
	public struct iv { } public struct jl { } public struct jv { } public struct ki { } public struct kk { }
	public struct lz { } public struct mq { } public struct mz { } public struct nm { } public struct gp { }
	public struct kw { }
	// 自明に破棄される型
	public struct q { } public struct ci { } public struct en { } public struct er { } public struct et { }
	public struct ey { } public struct fa { } public struct fh { } public struct fj { } public struct fl { }
	public struct fn { } public struct fp { } public struct fz { } public struct hc { } public struct hi { }
	public struct hk { } public struct hm { } public struct ho { } public struct hv { } public struct ii { }
	public struct ja { } public struct jg { } public struct js { } public struct ka { } public struct kz { }
	public struct lb { } public struct lw { } public struct md { } public struct ml { } public struct mn { }
	public struct na { } public struct nj { }
	// 名前付き
	public struct _Ref_count_base { } public struct _Container_base0 { } public struct IntVector { }
}
