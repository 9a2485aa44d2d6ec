// Stand-in for the Unity engine's object model: game objects, components and behaviours, with the
// members the scripts call. Player (Player.cs) plays the engine's part and runs them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; internal set; }

		/// <summary>Takes an object or component away at once; a destroyed behaviour gets no more calls.</summary>
		public static void Destroy(Object obj)
		{
			obj.destroyed = true;
			if (obj is GameObject gameObject)
			{
				Player.Remove(gameObject);
				foreach (var component in gameObject.components)
					component.destroyed = true;
			}
			else
				((Component)obj).gameObject.components.Remove((Component)obj);
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();

		public Transform transform { get; }

		internal GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Player.Add(this);
		}

		/// <summary>The loaded level's object of that name; where the level has none, a blank placeholder (missing art).</summary>
		public static GameObject Find(string name)
		{
			return Player.Lookup(name) ?? Player.Placeholder(name);
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		internal Component AddComponent(Type type)
		{
			foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (!components.Any(required.type.IsInstanceOfType))
					AddComponent(required.type);
			var component = (Component)Activator.CreateInstance(type, true);
			component.gameObject = this;
			components.Add(component);
			if (component is MonoBehaviour behaviour)
				Player.Starting(behaviour);
			return component;
		}

		/// <summary>Calls the named method on every behaviour of this object that has one.</summary>
		public void SendMessage(string methodName)
		{
			foreach (var behaviour in components.OfType<MonoBehaviour>().ToList())
				if (!behaviour.destroyed)
					Player.Call(behaviour, methodName);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform => gameObject.transform;

		public override string name => gameObject.name;

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void StartCoroutine(IEnumerator routine)
		{
			Player.Run(this, routine, null);
		}

		public void StartCoroutine(string methodName)
		{
			var method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (method == null)
				Console.WriteLine("error: " + GetType().Name + " has no coroutine " + methodName);
			else
				Player.Run(this, (IEnumerator)method.Invoke(this, null), methodName);
		}

		public void StopCoroutine(IEnumerator routine)
		{
			Player.Stop(this, r => r.body == routine);
		}

		public void StopCoroutine(string methodName)
		{
			Player.Stop(this, r => r.name == methodName);
		}
	}

	public class Transform : Component
	{
		public Vector3 position { get; set; }

		/// <summary>No object has a parent here, so the local position is the position.</summary>
		public Vector3 localPosition { get => position; set => position = value; }

		public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);

		/// <summary>Kept as set, not wrapped into 0..360, so -1800 stays five turns.</summary>
		public Vector3 eulerAngles { get; set; }

		public void Rotate(Vector3 eulers)
		{
			eulerAngles += eulers;
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		internal readonly Type type;

		public RequireComponent(Type requiredComponent)
		{
			type = requiredComponent;
		}
	}
}
