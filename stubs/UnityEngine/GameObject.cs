// Stand-in for UnityEngine.GameObject (Unity can't be had here): a named object holding its
// Transform and components, active or not.
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal readonly List<Component> mComponents = new List<Component>();
		private readonly Transform mTransform;
		private bool mActiveSelf = true;

		public GameObject(string name)
		{
			this.name = name;
			mTransform = new Transform();
			mTransform.Attach(this);
			mComponents.Add(mTransform);
		}

		public Transform transform
		{
			get { return mTransform; }
		}

		public bool activeSelf
		{
			get { return mActiveSelf; }
		}

		public bool activeInHierarchy
		{
			get { return mActiveSelf && (mTransform.parent == null || mTransform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			mActiveSelf = value;
		}

		/// <summary>Adds the component; a MonoBehaviour's Awake runs at once.</summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.Attach(this);
			mComponents.Add(component);
			if (component is MonoBehaviour behaviour)
			{
				Engine.Register(behaviour);
				Engine.Call(behaviour, "Awake");
			}
			return component;
		}

		public T GetComponent<T>()
		{
			foreach (Component component in mComponents)
			{
				if (component is T found)
				{
					return found;
				}
			}
			return default(T);
		}

		/// <summary>This object's component, else the first in its active children, depth first.</summary>
		public T GetComponentInChildren<T>()
		{
			T found = GetComponent<T>();
			if (found != null)
			{
				return found;
			}
			for (int i = 0; i < mTransform.childCount; i++)
			{
				GameObject child = mTransform.GetChild(i).gameObject;
				if (child.activeSelf && (found = child.GetComponentInChildren<T>()) != null)
				{
					return found;
				}
			}
			return default(T);
		}

		/// <summary>Calls the named method on every script of this object that has it.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component component in mComponents.ToArray())
			{
				if (component is MonoBehaviour behaviour)
				{
					Engine.Call(behaviour, methodName, value);
				}
			}
		}

		internal void RemoveComponent(Component component)
		{
			mComponents.Remove(component);
		}

		internal override void DestroyNow()
		{
			if (mDestroyed)
			{
				return;
			}
			for (int i = mTransform.childCount - 1; i >= 0; i--)
			{
				mTransform.GetChild(i).gameObject.DestroyNow();
			}
			mTransform.parent = null;
			foreach (Component component in mComponents.ToArray())
			{
				component.DestroyNow();
			}
			base.DestroyNow();
		}
	}
}
