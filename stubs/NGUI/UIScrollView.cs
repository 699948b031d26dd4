// Stand-in for NGUI's UIPanel, UIScrollView and UIDragScrollView (the plug-in can't be had here).
// There is no touch input here, so nothing scrolls: they hold their settings.
using UnityEngine;

public class UIPanel : MonoBehaviour
{
	public int depth;
	public int sortingOrder;
}

public class UIScrollView : MonoBehaviour
{
	public enum Movement
	{
		Vertical,
	}

	public Movement movement = Movement.Vertical;
}

public class UIDragScrollView : MonoBehaviour
{
	public UIScrollView scrollView;
}
