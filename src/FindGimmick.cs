/*
 * Tracks a rectangular block of board cells and plays a collect animation once every cell has been
 * crushed. Init builds the cell list from stencil data and creates the child sprite, so it must
 * run before crushes arrive or the state leaves STAY. OnAttributeCrush removes matching cells, and
 * removing the last one plays a sound and switches to COLLECT. Update then animates the sprite for
 * a quarter second, waits 0.2 s, fires OnAllCollect and destroys the object.
 */
using System.Collections.Generic;
using UnityEngine;

public class FindGimmick : MonoBehaviour
{
	public enum STATE : int
	{
		STAY = 0,
		COLLECT,
		COLLECT_END,
	}

	private FixedSprite mSprite;
	private List<IntVector2> mRemainTiles = new List<IntVector2>();
	private IntVector2 mSize;
	private int mRotateDeg;
	private float mAngle;
	private Vector3 mStartPos;

	private float mKillTimer;

	public delegate void AllCollectDelegate(FindGimmick gimmick, Vector3 position, string overWriteImage);
	/// <summary>
	/// Defaults to an empty lambda so the call in Update works with no subscriber.
	/// </summary>
	public AllCollectDelegate OnAllCollect = (gimmick, position, overWriteImage) => {};

	public Def.TILE_KIND mKind;
	private string mImageName;
	
	protected StatusManager<FindGimmick.STATE> mState = new StatusManager<FindGimmick.STATE>(STATE.STAY);

	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
		switch (mState.GetStatus())
		{
			case STATE.STAY:
				break;
			case STATE.COLLECT:
				Vector3 pos = mSprite.transform.localPosition;
				// On the frame the state reports a change, the sprite is lifted to z -5 and its
				// offset is saved as the slide's start.
				if (mState.IsChanged())
				{
					mSprite.transform.localPosition = new Vector3(pos.x, pos.y, - 5.0f);
					mAngle = 0.0f;
					mStartPos = pos;
				}
				else
				{
					// 360 degrees per second caps mAngle at 90 after 0.25 s; sin rises 0 to 1, so
					// rotation unwinds to zero and position slides from its starting offset to the
					// parent origin.
					mAngle += Time.deltaTime * 360.0f;
					if (mAngle >= 90.0f)
					{
						mAngle = 90.0f;
						mState.Change(STATE.COLLECT_END);
					}
					float scale = Mathf.Sin(mAngle * Mathf.Deg2Rad);
					mSprite.transform.localRotation = Quaternion.Euler(0, 0, mRotateDeg * (1.0f - scale));
					mSprite.transform.localPosition = new Vector3(mStartPos.x * (1.0f - scale), mStartPos.y * (1.0f - scale), - 5.0f);
					// Sine of twice the angle peaks at 45 degrees, so scale swells to 1.3 and
					// returns to 1.0 by 90.
					scale = Mathf.Sin(mAngle * 2.0f * Mathf.Deg2Rad);
					mSprite.transform.localScale = new Vector3(1.0f + scale * 0.3f, 1.0f + scale * 0.3f, 1.0f); 
				}
				break;
			case STATE.COLLECT_END:
				if (mState.IsChanged())
				{
					mKillTimer = 0.2f;
				}
				else
				{
					mKillTimer -= Time.deltaTime;
					if (mKillTimer <= 0.0f)
					{
						OnAllCollect(this, transform.position, mImageName);
						Destroy(gameObject);
					}
				}
				break;
		}
		mState.Update();
	}

	public void Init(ref StencilData data)
	{
		ResImage res = ResourceManager.LoadImage("PUZZLE_TILE1");

		mImageName = data.ImageName;
		mSprite = Util.CreateGameObject("Image", gameObject).AddComponent<FixedSprite>();
		mSprite.Init("PUZZLETILE_FIXED_SPRITE", data.ImageName, Vector3.zero, res.Image);

		mRotateDeg = data.Degree;
		mSprite.transform.localScale = new Vector3(Def.TILE_SCALE, Def.TILE_SCALE, 1.0f);
		mSprite.transform.localRotation = Quaternion.Euler(0, 0, mRotateDeg);

		mKind = data.StencilType;
		mSize = data.Size;
		// Offsets the sprite to the block's centre, with the first cell at the origin; a
		// 3-cell-wide block gives 3P/2 - P/2 = P.
		float x = mSize.x * Def.TILE_PITCH_H / 2.0f - Def.TILE_PITCH_H / 2.0f;
		float y = mSize.y * Def.TILE_PITCH_V / 2.0f - Def.TILE_PITCH_V / 2.0f;

		mSprite.transform.localPosition = new Vector3(x, y, 0.0f);
		for (int dx = 0; dx < mSize.x; dx++)
		{
			for (int dy = 0; dy < mSize.y; dy++)
			{
				mRemainTiles.Add(new IntVector2(data.Position.x + dx, data.Position.y + dy));
			}
		}
	}

	public bool OnAttributeCrush(IntVector2 tilePos)
	{
		int len = mRemainTiles.Count;
		bool result = false;

		// Iterating backwards keeps RemoveAt from skipping entries, and it also removes duplicate
		// cells.
		for (int i = len - 1; i >= 0; i--)
		{
			if (mRemainTiles[i].x == tilePos.x && mRemainTiles[i].y == tilePos.y)
			{
				mRemainTiles.RemoveAt(i);
				result = true;
				// Fires only when this call empties the list; crushes on an already empty list
				// return false and change nothing.
				if (mRemainTiles.Count == 0)
				{
					GameMain.Instance.PlaySe("SE_FIND_COMPLETE");
					mState.Change(STATE.COLLECT);
				}
			}
		}

		return result;
	}

	public bool CollectStartCheck()
	{
		return mRemainTiles.Count == 0;
	}


}
