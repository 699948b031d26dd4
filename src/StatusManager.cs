/// <summary>
/// 状態管理. Change asks for a new status, which takes effect at the next Update(); after that
/// Update, IsChanged() is true until the one after it, so a state's first frame can set itself up.
/// </summary>
public class StatusManager<T>
{
	private T mStatus;
	private T mNextStatus;
	private bool mChangeRequested = false;
	private bool mChanged = false;

	public StatusManager(T status)
	{
		mStatus = status;
	}

	public T GetStatus()
	{
		return mStatus;
	}

	public void Change(T status)
	{
		mNextStatus = status;
		mChangeRequested = true;
	}

	public bool IsChanged()
	{
		return mChanged;
	}

	/// <summary>
	/// 毎フレームの最後に呼ぶ.
	/// </summary>
	public void Update()
	{
		mChanged = mChangeRequested;
		if (mChangeRequested)
		{
			mStatus = mNextStatus;
			mChangeRequested = false;
		}
	}

	/// <summary>
	/// 即時変更. The status is set at once and a pending Change is dropped; changed sets IsChanged().
	/// </summary>
	public void Reset(T status, bool changed)
	{
		mStatus = status;
		mChangeRequested = false;
		mChanged = changed;
	}
}
