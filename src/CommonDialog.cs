using UnityEngine;
using System;

/// <summary>
/// 汎用ダイアログ. Open shows it growing to full size and Close shrinks and hides it, each over
/// ANIME_TIME seconds; the callback runs once the animation has finished.
/// </summary>
public class CommonDialog : MonoBehaviour
{
	public enum STATE
	{
		CLOSE = 0,
		OPENING,
		OPEN,
		CLOSING,
	}

	private const float ANIME_TIME = 0.2f;

	private STATE mState = STATE.CLOSE;
	private float mTimer = 0.0f;
	private Action mFinishedCallBack = null;

	void Awake()
	{
		transform.localScale = Vector3.zero;
		gameObject.SetActive(false);
	}

	public void Open(Action finishedCallBack = null)
	{
		gameObject.SetActive(true);
		Begin(STATE.OPENING, finishedCallBack);
	}

	public void Close(Action finishedCallBack = null)
	{
		Begin(STATE.CLOSING, finishedCallBack);
	}

	private void Begin(STATE state, Action finishedCallBack)
	{
		mState = state;
		mTimer = 0.0f;
		mFinishedCallBack = finishedCallBack;
	}

	void Update()
	{
		if (mState != STATE.OPENING && mState != STATE.CLOSING)
		{
			return;
		}

		mTimer += Time.deltaTime;
		float rate = Math.Min(mTimer / ANIME_TIME, 1.0f);
		float scale = mState == STATE.OPENING ? rate : 1.0f - rate;
		transform.localScale = new Vector3(scale, scale, 1.0f);
		if (rate < 1.0f)
		{
			return;
		}

		if (mState == STATE.OPENING)
		{
			mState = STATE.OPEN;
		}
		else
		{
			mState = STATE.CLOSE;
			gameObject.SetActive(false);
		}

		Action callBack = mFinishedCallBack;
		mFinishedCallBack = null;
		if (callBack != null)
		{
			callBack();
		}
	}
}
