/// <summary>
/// 読み込み済みの画像リソース.
/// </summary>
public class ResImage
{
	public BIJImage Image;
}
