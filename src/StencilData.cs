/// <summary>
/// ステージの隠し絵データ: the picture, its rotation in degrees, its tile kind, and the block of
/// tiles it covers (Size tiles from Position).
/// </summary>
public struct StencilData
{
	public string ImageName;
	public int Degree;
	public Def.TILE_KIND StencilType;
	public IntVector2 Size;
	public IntVector2 Position;
}
