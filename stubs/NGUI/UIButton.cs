// Stand-in for NGUI's UIButton and UIButtonMessage (the plug-in can't be had here). A click
// arrives as the "OnClick" message on the button's object, as NGUI's UICamera sends it.
using UnityEngine;

public class UIButton : MonoBehaviour
{
	public string normalSprite;
	public string hoverSprite;
	public string pressedSprite;
}

public class UIButtonMessage : MonoBehaviour
{
	public enum Trigger
	{
		OnClick,
	}

	public GameObject target;
	public string functionName;
	public Trigger trigger = Trigger.OnClick;

	/// <summary>Sends functionName to the target with this button's object.</summary>
	void OnClick()
	{
		if (enabled && trigger == Trigger.OnClick && string.IsNullOrEmpty(functionName) == false)
		{
			(target != null ? target : gameObject).SendMessage(functionName, gameObject);
		}
	}
}
