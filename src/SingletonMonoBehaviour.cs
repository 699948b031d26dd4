using UnityEngine;

/// <summary>
/// シーンに一つだけ置くMonoBehaviour. The first one to wake becomes Instance; a later one
/// destroys itself.
/// </summary>
public class SingletonMonoBehaviour<T> : MonoBehaviour where T : MonoBehaviour
{
	private static T mInstance = null;

	public static T Instance
	{
		get { return mInstance; }
	}

	protected virtual void Awake()
	{
		if (mInstance == null)
		{
			mInstance = this as T;
		}
		else if (mInstance != this)
		{
			Destroy(this);
		}
	}
}
