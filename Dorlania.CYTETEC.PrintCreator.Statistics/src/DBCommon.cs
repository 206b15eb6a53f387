// 代替: DBCommon ライブラリの名前空間。登録画面が using で名前を挙げるだけで、型は何も使わないため、名前空間だけを置く。
namespace Dorlania.CYTETEC.DBCommon
{
}

namespace Dorlania.DBCommon
{
}
