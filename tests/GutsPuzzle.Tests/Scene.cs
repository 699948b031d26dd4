using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The engine stand-in is one scene for the whole process, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A fresh scene with GameMain booted, the sounds it plays, and frames run through the engine.
/// </summary>
public class Scene : IDisposable
{
	public const float FRAME_TIME = 1.0f / 30.0f;

	public readonly List<string> Log = new List<string>();

	public Scene()
	{
		Engine.Reset();
		new GameObject("GameMain").AddComponent<GameMain>();
		Application.logMessageReceived += OnLog;
	}

	private void OnLog(string condition, string stackTrace, LogType type)
	{
		Log.Add(condition);
	}

	/// <summary>How many times the sound was played.</summary>
	public int CountSe(string key)
	{
		return Log.FindAll(line => line.Contains(" plays " + key + " ")).Count;
	}

	public void RunFrames(int count)
	{
		for (int i = 0; i < count; i++)
		{
			Engine.RunFrame(FRAME_TIME);
		}
	}

	public void Dispose()
	{
		Application.logMessageReceived -= OnLog;
		Engine.Reset();
	}
}
