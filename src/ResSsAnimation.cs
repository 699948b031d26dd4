/// <summary>
/// 読み込み済みのSpriteStudioアニメーション.
/// </summary>
public class ResSsAnimation
{
	public SsAnimation SsAnime;
}
