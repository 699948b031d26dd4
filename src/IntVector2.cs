/// <summary>
/// 整数の2次元座標 (a board tile's column x and row y).
/// </summary>
public struct IntVector2
{
	public int x;
	public int y;

	public IntVector2(int x, int y)
	{
		this.x = x;
		this.y = y;
	}
}
