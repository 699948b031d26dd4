/*
 * Tests FindGimmick, a hidden picture laid over a block of tiles. Init places the image from
 * StencilData. Each crush inside the block uncovers one tile, and once all are uncovered
 * CollectStartCheck plays a sound and starts an animation. The animation ends by calling
 * OnAllCollect with the image name and destroying the object.
 */
using UnityEngine;
using Xunit;

public class FindGimmickTests
{
	[Fact]
	public void UncoveringEveryTileCollectsThePictureAndRemovesTheGimmick()
	{
		using (Scene scene = new Scene())
		{
			GameObject go = new GameObject("FindGimmick");
			FindGimmick gimmick = go.AddComponent<FindGimmick>();
			// Size 2 by 3 at position 3,4 covers x 3 to 4 and y 4 to 6. The image sits at the
			// block centre: (2-1)/2 of a horizontal pitch and (3-1)/2 of a vertical pitch from the
			// origin tile.
			StencilData data = new StencilData { ImageName = "pic", Degree = 90, StencilType = Def.TILE_KIND.CHARACTER1, Size = new IntVector2(2, 3), Position = new IntVector2(3, 4) };
			gimmick.Init(ref data);
			Transform image = go.transform.FindChild("Image");
			Assert.Equal(new Vector3(Def.TILE_PITCH_H / 2, Def.TILE_PITCH_V, 0), image.localPosition);
			int collected = 0;
			string collectedImage = null;
			gimmick.OnAllCollect = (g, pos, name) => { collected++; collectedImage = name; };

			// Points just outside the block (x 5, y 7) return false. Each tile inside returns true
			// once, and crushing it again returns false.
			Assert.False(gimmick.OnAttributeCrush(new IntVector2(5, 4)));
			Assert.False(gimmick.OnAttributeCrush(new IntVector2(3, 7)));
			for (int x = 3; x <= 4; x++)
			{
				for (int y = 4; y <= 6; y++)
				{
					Assert.False(gimmick.CollectStartCheck());
					Assert.True(gimmick.OnAttributeCrush(new IntVector2(x, y)));
				}
			}
			Assert.False(gimmick.OnAttributeCrush(new IntVector2(3, 4)));
			Assert.True(gimmick.CollectStartCheck());
			Assert.Equal(1, scene.CountSe("SE_FIND_COMPLETE"));

			// The animation lifts the image to z -5 and turns it from 90 to 0 degrees at full
			// scale; OnAllCollect fires only after it finishes.
			scene.RunFrames(2);
			Assert.Equal(-5.0f, image.localPosition.z);
			Assert.Equal(90.0f, image.localRotation.eulerAngles.z, 2);
			scene.RunFrames(8);
			Assert.Equal(0.0f, image.localRotation.eulerAngles.z, 2);
			Assert.Equal(1.0f, image.localScale.x, 3);
			Assert.Equal(0, collected);
			Assert.True(go != null);

			scene.RunFrames(8);
			Assert.Equal(1, collected);
			Assert.Equal("pic", collectedImage);
			Assert.True(go == null);
		}
	}
}
