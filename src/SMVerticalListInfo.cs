/// <summary>
/// 縦スクロールリストの配置情報.
/// </summary>
public class SMVerticalListInfo
{
	public int mColumn;			// 横に並べる数
	public int mWidth;			// 表示範囲の幅
	public int mHeight;			// 表示範囲の高さ
	public int mRow;			// 一画面の行数
	public float mScaleX;		// 表示倍率
	/// <summary>
	/// Vertical scale, paired with mScaleX.
	/// </summary>
	public float mScaleY;
	public int mItemWidth;		// 項目の間隔
	/// <summary>
	/// Vertical item spacing, paired with mItemWidth.
	/// </summary>
	public int mItemHeight;

	/// <summary>
	/// Stores each argument in its field unchanged, with no checks, so zero or negative values are
	/// kept as given.
	/// </summary>
	public SMVerticalListInfo(int column, int width, int height, int row, float scaleX, float scaleY, int itemWidth, int itemHeight)
	{
		mColumn = column;
		mWidth = width;
		mHeight = height;
		mRow = row;
		mScaleX = scaleX;
		mScaleY = scaleY;
		mItemWidth = itemWidth;
		mItemHeight = itemHeight;
	}
}
