// Stand-in for UnityEngine.Component, Behaviour, MonoBehaviour, Collider and BoxCollider (Unity
// can't be had here): parts of a GameObject; the Engine stand-in runs a MonoBehaviour's Awake,
// Start and Update, private or not.
namespace UnityEngine
{
	public class Component : Object
	{
		private GameObject mGameObject;

		public GameObject gameObject
		{
			get { return mGameObject; }
		}

		public Transform transform
		{
			get { return mGameObject.transform; }
		}

		public override string name
		{
			get { return mGameObject.name; }
			set { mGameObject.name = value; }
		}

		internal void Attach(GameObject gameObject)
		{
			mGameObject = gameObject;
		}

		public T GetComponent<T>()
		{
			return mGameObject.GetComponent<T>();
		}

		public T GetComponentInChildren<T>()
		{
			return mGameObject.GetComponentInChildren<T>();
		}

		internal override void DestroyNow()
		{
			if (mGameObject != null)
			{
				mGameObject.RemoveComponent(this);
			}
			base.DestroyNow();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool mStarted;
	}

	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class BoxCollider : Collider
	{
		public Vector3 size { get; set; } = Vector3.one;
	}
}
