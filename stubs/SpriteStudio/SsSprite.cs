// Stand-in for SpriteStudio's SsSprite and SsAnimation (the plug-in can't be had here). Nothing is
// drawn; an animation plays over frames for (EndFrame + 1) / FPS seconds a play, PlayCount times
// (0: for ever).
using UnityEngine;

public class SsAnimation : Object
{
	public int FPS = 30;
	public int EndFrame;
}

public class SsSprite : MonoBehaviour
{
	private float mTime;
	private int mPlayedCount;
	private bool mPlaying;

	public SsAnimation Animation { get; set; }

	public int PlayCount { get; set; }

	public void Play()
	{
		mPlaying = Animation != null;
	}

	public bool IsPlaying()
	{
		return mPlaying;
	}

	public void ResetAnimationStatus()
	{
		mTime = 0.0f;
		mPlayedCount = 0;
	}

	void Update()
	{
		if (mPlaying == false)
		{
			return;
		}
		float length = (Animation.EndFrame + 1) / (float)Animation.FPS;
		for (mTime += Time.deltaTime; mTime >= length && mPlaying; mTime -= length)
		{
			mPlayedCount++;
			mPlaying = PlayCount <= 0 || mPlayedCount < PlayCount;
		}
	}
}
