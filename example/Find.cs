// The start's job "find": the hidden picture (FindGimmick) over a block of board tiles.
using System;
using UnityEngine;

public static partial class Program
{
	/// <summary>
	/// The stencil for Init and the tiles to crush, in order.
	/// </summary>
	class FindInput
	{
		public StencilData stencil;
		public IntVector2[] crushes = new IntVector2[0];
	}

	static void Find(FindInput input)
	{
		GameObject go = new GameObject("FindGimmick");
		FindGimmick gimmick = go.AddComponent<FindGimmick>();
		// Init gets the stencil field itself by ref.
		gimmick.Init(ref input.stencil);
		gimmick.OnAllCollect = (g, position, image) =>
			Console.WriteLine("OnAllCollect: image {0} at {1}", image, position);
		Transform image = go.transform.FindChild("Image");
		PrintPicture("init", image);

		// 盤面のタイルが一つずつ消える
		foreach (IntVector2 tile in input.crushes)
		{
			bool covered = gimmick.OnAttributeCrush(tile);
			// Reports each crush's result and whether CollectStartCheck now holds, with one frame
			// per crush.
			Console.WriteLine("crush ({0}, {1}): {2}, all uncovered: {3}", tile.x, tile.y, covered, gimmick.CollectStartCheck());
			Engine.RunFrame(FRAME_TIME);
		}

		// Frames run until the gimmick's object is destroyed, with 30 * 10 as the frame count
		// passed. Unity's null check is true once the object is destroyed, so the picture prints
		// only while it exists.
		int frames = RunFrames(() => go == null, 30 * 10, frame =>
		{
			if (go != null)
			{
				PrintPicture("frame " + frame, image);
			}
		});
		Console.WriteLine(go == null ? "the gimmick is gone after {0} frames" : "the gimmick is still there after {0} frames", frames);
	}

	static void PrintPicture(string when, Transform image)
	{
		Console.WriteLine("{0}: picture at {1}, rotation {2:0.0}, scale {3}", when, image.localPosition, image.localRotation.eulerAngles.z, image.localScale);
	}
}
