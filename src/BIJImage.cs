/// <summary>
/// 画像アトラス.
/// </summary>
public class BIJImage : UIAtlas
{
}
