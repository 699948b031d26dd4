using UnityEngine;

/// <summary>
/// 一回再生のパーティクル: removes its object once its life time has passed.
/// </summary>
public class OneShotParticle : MonoBehaviour
{
	public float mLife;

	void Update()
	{
		mLife -= Time.deltaTime;
		if (mLife <= 0.0f)
		{
			Destroy(gameObject);
		}
	}
}
