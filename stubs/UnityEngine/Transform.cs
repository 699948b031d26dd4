// Stand-in for UnityEngine.Transform (Unity can't be had here): position, rotation and scale
// relative to the parent, and the child list. Setting parent keeps the local values.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		private Transform mParent;
		private readonly List<Transform> mChildren = new List<Transform>();

		public Vector3 localPosition { get; set; } = Vector3.zero;
		public Quaternion localRotation { get; set; } = Quaternion.identity;
		public Vector3 localScale { get; set; } = Vector3.one;

		public Transform parent
		{
			get { return mParent; }
			set
			{
				if (mParent != null)
				{
					mParent.mChildren.Remove(this);
				}
				mParent = value;
				if (mParent != null)
				{
					mParent.mChildren.Add(this);
				}
			}
		}

		public int childCount
		{
			get { return mChildren.Count; }
		}

		public Transform GetChild(int index)
		{
			return mChildren[index];
		}

		/// <summary>Finds a child by name, or by a path of names such as "a/b".</summary>
		public Transform FindChild(string path)
		{
			Transform current = this;
			foreach (string part in path.Split('/'))
			{
				current = current.mChildren.Find(child => child.name == part);
				if (current == null)
				{
					return null;
				}
			}
			return current;
		}

		/// <summary>World position: the local position carried through each parent's scale, rotation and position.</summary>
		public Vector3 position
		{
			get
			{
				Vector3 pos = localPosition;
				for (Transform t = mParent; t != null; t = t.mParent)
				{
					Vector3 scale = t.localScale;
					pos = t.localRotation * new Vector3(pos.x * scale.x, pos.y * scale.y, pos.z * scale.z) + t.localPosition;
				}
				return pos;
			}
		}
	}
}
