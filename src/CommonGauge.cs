/*
 * Tweens a fill sprite and its percentage label from a start fill to an end fill, wrapping through
 * full gauges when levels are gained. Play stores the level count, fills and callbacks, then
 * UpAnimation tweens one segment; OnCompleteGauge counts the segment down and starts the next
 * until the count drops below zero, then calls the finished callback. Each completed full segment
 * calls the full callback and plays the first-fill sound or, after that, the second one.
 */
using UnityEngine;
using System;

public class CommonGauge : MonoBehaviour
{
	[SerializeField]
	[Header("ゲージ増加を開始するまでの間隔")]
	private float DelayTime = 0.2f;
	[SerializeField]
	[Header("ゲージ増加が終了するまでの時間(増加する速さ)")]
	private float FinishTime = 0.8f;

	[SerializeField]
	private UISprite cGauge;
	[SerializeField]
	private UILabel cPer;

	private int mLeftLevelUpCnt = 0;
	private int mLevelUpCnt = 0;
	private float mFromFill = 0.0f;
	private float mToFill = 0.0f;
	private Action mGaugeFullCallBack = null;
	private Action mGaugeFinishedCallBack = null;

	string mFirstSE = string.Empty;
	string mSecondSE = string.Empty;

	public void SetGaugeFullSE(string firstSE, string secondSE)
	{
		this.mFirstSE = firstSE;
		this.mSecondSE = secondSE;
	}

	public void SetGauge(float fill)
	{
		cGauge.fillAmount = fill;

		// Floors the percentage, so a fill of 0.456 shows 45.
		cPer.text = Mathf.FloorToInt(fill * 100).ToString();
	}

	public void Play(
		int levelUpCount,
		float fromFill,
		float toFill,
		Action fullCallback = null,
		Action finishedCallback = null
	)
	{
		mLevelUpCnt = levelUpCount;

		mLeftLevelUpCnt = mLevelUpCnt;

		mFromFill = fromFill;
		mToFill = toFill;

		mGaugeFullCallBack = fullCallback;

		mGaugeFinishedCallBack = finishedCallback;

		UpAnimation();
	}

	/// <summary>
	/// True until the first tween completes, because OnCompleteGauge checks this before it
	/// decrements mLeftLevelUpCnt.
	/// </summary>
	public bool IsFirstGaugeFull()
	{
		bool aRet = false;

		if( mLevelUpCnt == mLeftLevelUpCnt)
		{
			aRet = true;
		}

		return aRet;
	}

	private void UpAnimation()
	{
		float aFrom = 0.0f;
		float aTo = 0.0f;

		// With levelUpCount 2, from 0.3 and to 0.5, three tweens run: 0.3 to 1, then 0 to 1, then
		// 0 to 0.5.
		if(mLevelUpCnt > 0)
		{
			//　アニメ回数１回目
			if( mLeftLevelUpCnt == mLevelUpCnt)
			{
				aFrom = mFromFill;
				aTo = 1.0f;
			}
			//　アニメ途中
			else if(mLeftLevelUpCnt > 0)
			{
				aFrom = 0.0f;
				aTo = 1.0f;
			}
			//　最後
			else
			{
				aFrom = 0.0f;
				aTo = mToFill;
			}
		}
		else
		{
			aFrom = mFromFill;
			aTo = mToFill;
		}

		iTween.ValueTo(this.gameObject,
			iTween.Hash("from", aFrom, "to", aTo, "delay", DelayTime, "time", FinishTime,
				"onupdatetarget", this.gameObject, "onupdate", "OnUpdateGauge",
				"oncompletetarget", this.gameObject, "oncomplete", "OnCompleteGauge"
			)
		);
	}

	private void OnUpdateGauge(float fill)
	{
		// どこから再生してもいいように
		if(GameMain.Instance != null && fill > 0.0f && fill < 0.95f)
		{
			GameMain.Instance.PlaySe("SE_GUTSP_0602", -1);
		}

		SetGauge(fill);
	}

	private void OnCompleteGauge()
	{
		if(mLeftLevelUpCnt > 0)
		{
			if(mGaugeFullCallBack != null)
			{
				mGaugeFullCallBack();
			}

			if(IsFirstGaugeFull() == true)
			{
				if(mFirstSE != string.Empty)
				{
					GameMain.Instance.PlaySe(mFirstSE, -1);
				}
				else
				{
					GameMain.Instance.PlaySe("SE_GUTSP_0606", -1);
				}
			}
			else
			{
				if(mSecondSE != string.Empty)
				{
					GameMain.Instance.PlaySe(mSecondSE, -1);
				}
				else
				{
					GameMain.Instance.PlaySe("SE_OTOMON_LEVEL_UP", 2);
				}
			}
		}

		// With no level-ups the count goes from 0 to -1, so a single tween ends the sequence.
		mLeftLevelUpCnt--;

		if(mLeftLevelUpCnt < 0)
		{
			if(mGaugeFinishedCallBack != null)
			{
				mGaugeFinishedCallBack();

				mGaugeFinishedCallBack = null;
				mGaugeFullCallBack = null;
			}
		}
		else
		{
			UpAnimation();
		}
	}
}
