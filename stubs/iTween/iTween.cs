// Stand-in for the iTween plug-in (it can't be had here): Hash and ValueTo. A tween waits its
// delay, then moves its value linearly from "from" to "to" over "time" seconds, one step a frame,
// sending "onupdate" with the value and, at the end, "oncomplete" to their target objects.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	private Hashtable mArgs;
	private float mFrom;
	private float mTo;
	private float mDelay;
	private float mTime;
	private float mElapsed;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
		{
			table[args[i]] = args[i + 1];
		}
		return table;
	}

	public static void ValueTo(GameObject target, Hashtable args)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.mArgs = args;
		tween.mFrom = Number(args, "from", 0.0f);
		tween.mTo = Number(args, "to", 0.0f);
		tween.mDelay = Number(args, "delay", 0.0f);
		tween.mTime = Number(args, "time", 1.0f);
	}

	private static float Number(Hashtable args, string key, float fallback)
	{
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : fallback;
	}

	void Update()
	{
		if (mDelay > 0.0f)
		{
			mDelay -= Time.deltaTime;
			return;
		}
		mElapsed += Time.deltaTime;
		float rate = mTime > 0.0f ? Math.Min(mElapsed / mTime, 1.0f) : 1.0f;
		Send("onupdatetarget", "onupdate", mFrom + (mTo - mFrom) * rate);
		if (rate >= 1.0f)
		{
			Destroy(this);
			Send("oncompletetarget", "oncomplete", null);
		}
	}

	private void Send(string targetKey, string methodKey, object value)
	{
		if (mArgs.ContainsKey(methodKey))
		{
			GameObject target = mArgs.ContainsKey(targetKey) ? (GameObject)mArgs[targetKey] : gameObject;
			target.SendMessage((string)mArgs[methodKey], value);
		}
	}
}
