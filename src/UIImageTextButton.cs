using UnityEngine;

/// <summary>
/// 文字付き画像ボタン: a button whose caption is its child "(button name)Label". Util creates and
/// sets it up.
/// </summary>
public class UIImageTextButton : MonoBehaviour
{
}
