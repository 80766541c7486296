// Stand-in for Unity's GameObject: a named object of the scene holding its components.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class GameObject : Object
	{
		private List<Component> _components = new List<Component>();

		public string name;

		public GameObject(string name)
		{
			this.name = name;
			activeSelf = true;
			PlayerLoop.Scene.Add(this);
			AddComponent<Transform>();
		}

		public bool activeSelf { get; private set; }

		public Transform transform { get { return GetComponents<Transform>()[0]; } }

		/// <summary>
		/// Only Awake is sent here; Unity also calls OnEnable and OnDisable when the active state
		/// changes.
		/// </summary>
		public void SetActive(bool value)
		{
			activeSelf = value;
			if (value)
			{
				foreach (Component component in _components.ToArray())
				{
					component.SendOnce("Awake");
				}
			}
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			_components.Add(component);
			if (activeSelf)
			{
				component.SendOnce("Awake");
			}
			return component;
		}

		public T[] GetComponents<T>()
		{
			return _components.OfType<T>().ToArray();
		}
	}
}
