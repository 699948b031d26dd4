// The start. Unity loads the game's scripts and calls them; it isn't here, so this program does
// the engine's part and no more: it creates GameMain as the boot scene would, builds the job's
// objects and fills their [SerializeField] fields as loading the prefab would, runs frames,
// presses what a user would press and prints what the job's objects show.
//   dotnet run --project example -- <gauge|find|boss|shortage|equip> <input.json>
using System;
using System.IO;
using System.Text.Json;
using System.Text.Json.Serialization;
using UnityEngine;

public static partial class Program
{
	/// <summary>Seconds of one frame: 30 frames a second.</summary>
	const float FRAME_TIME = 1.0f / 30.0f;

	static readonly JsonSerializerOptions JsonOptions = new JsonSerializerOptions
	{
		IncludeFields = true,
		PropertyNameCaseInsensitive = true,
		Converters = { new JsonStringEnumConverter() },
	};

	static int Main(string[] args)
	{
		if (args.Length != 2)
		{
			Console.Error.WriteLine("usage: example <gauge|find|boss|shortage|equip> <input.json>");
			return 2;
		}
		string json = File.ReadAllText(args[1]);

		// 起動シーン
		new GameObject("GameMain").AddComponent<GameMain>();

		switch (args[0])
		{
		case "gauge":
			Gauge(Read<GaugeInput>(json));
			return 0;
		case "find":
			Find(Read<FindInput>(json));
			return 0;
		case "boss":
			Boss(Read<BossInput>(json));
			return 0;
		case "shortage":
			Shortage(Read<ShortageInput>(json));
			return 0;
		case "equip":
			Equip(Read<EquipInput>(json));
			return 0;
		default:
			Console.Error.WriteLine("unknown job: " + args[0]);
			return 2;
		}
	}

	static T Read<T>(string json)
	{
		return JsonSerializer.Deserialize<T>(json, JsonOptions);
	}

	/// <summary>Runs frames until done says so, at most maxFrames; returns the frames run.</summary>
	static int RunFrames(Func<bool> done, int maxFrames, Action<int> eachFrame = null)
	{
		int frame = 0;
		while (frame < maxFrames && done() == false)
		{
			Engine.RunFrame(FRAME_TIME);
			frame++;
			if (eachFrame != null)
			{
				eachFrame(frame);
			}
		}
		return frame;
	}
}
