// Stand-in for Unity's object model: Object (null semantics, Instantiate, Destroy), GameObject, Component, Behaviour, MonoBehaviour, ScriptableObject, Sprite, CanvasGroup, ParticleSystem.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public class Object
	{
		string _name;
		internal bool _destroyed, _destroying;

		public string name { get => GetName(); set => SetName(value); }
		internal virtual string GetName() => _name;
		internal virtual void SetName(string value) => _name = value;

		static bool Alive(Object o) => !(o is null) && !o._destroyed;
		public static implicit operator bool(Object o) => Alive(o);
		public static bool operator ==(Object a, Object b) => ReferenceEquals(a, b) || (!Alive(a) && !Alive(b));
		public static bool operator !=(Object a, Object b) => !(a == b);
		public override bool Equals(object o) => o is Object x ? this == x : o == null && !Alive(this);
		public override int GetHashCode() => RuntimeHelpers.GetHashCode(this);
		public override string ToString() => $"{name} ({GetType().FullName})";

		// Destroy takes effect at the end of the current (or next) PlayerLoop.Frame, as in Unity.
		public static void Destroy(Object obj)
		{
			if (Alive(obj)) PlayerLoop._pendingDestroy.Add(obj);
		}

		internal virtual void DestroyNow() => _destroyed = true;

		public static T Instantiate<T>(T original, Transform parent) where T : Object => (T)Clone(original, parent);

		static Object Clone(Object original, Transform parent)
		{
			if (!Alive(original)) throw new ArgumentException("The Object you want to instantiate is null.");
			var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			// A ScriptableObject or any other Object that is neither a GameObject nor a Component
			// fails this cast with InvalidCastException here, while Unity's Instantiate copies it.
			GameObject src = original is Component c ? c.gameObject : (GameObject)original;
			GameObject root = src.CloneTree(map);
			foreach (var pair in map.ToArray())
				if (pair.Key is Component from) Serializer.CopyFields(from, pair.Value, map);
			root.name = src.name + "(Clone)";
			Transform t = root.transform, st = src.transform;
			if (parent != null)
				t.SetParentRaw(parent);
			else
			{
				t.position = st.position;
				t.rotation = st.rotation;
			}
			root.Refresh();
			return (Object)map[original];
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> _components = new List<Component>();
		internal bool _activeSelf = true;

		public GameObject(string name) : this(name, null) { }

		public GameObject(string name, params Type[] components)
		{
			this.name = name;
			bool rect = components != null && components.Any(typeof(RectTransform).IsAssignableFrom);
			AddRaw(rect ? typeof(RectTransform) : typeof(Transform));
			PlayerLoop._objects.Add(this);
			foreach (Type type in components ?? Type.EmptyTypes)
				if (!typeof(Transform).IsAssignableFrom(type)) AddComponent(type);
		}

		public Transform transform { get; private set; }
		public bool activeSelf => _activeSelf;
		public bool activeInHierarchy => _activeSelf && !_destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value)
		{
			if (_activeSelf == value) return;
			_activeSelf = value;
			Refresh();
		}

		// Brings every component of the subtree in line with its activity: Awake once active, OnEnable/OnDisable on change.
		internal void Refresh()
		{
			foreach (Component c in _components.ToArray()) c.Sync();
			foreach (Transform child in transform._children.ToArray()) child.gameObject.Refresh();
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		public Component AddComponent(Type type)
		{
			foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(r.m_Type0) == null) AddComponent(r.m_Type0);
			Component c = AddRaw(type);
			c.Sync();
			return c;
		}

		// Creates the component (constructor first, with gameObject already set) without any Unity message.
		internal Component AddRaw(Type type)
		{
			Transform old = transform;
			if (old != null && typeof(Transform).IsAssignableFrom(type) && type.IsInstanceOfType(old)) return old;
			GameObject prev = Component.s_owner;
			Component.s_owner = this;
			Component c;
			try { c = (Component)Serializer.New(type); }
			finally { Component.s_owner = prev; }
			c.gameObject = this;
			if (!(c is Transform t)) _components.Add(c);
			else
			{
				transform = t;
				_components.Insert(0, t);
				if (old != null) t.TakeOver(old);
			}
			return c;
		}

		public T GetComponent<T>()
		{
			foreach (Component c in _components)
				if (c is T t) return t;
			return default;
		}

		public Component GetComponent(Type type) => _components.FirstOrDefault(type.IsInstanceOfType);
		public T[] GetComponents<T>() => _components.OfType<T>().ToArray();

		public T[] GetComponentsInChildren<T>(bool includeInactive = false)
		{
			var list = new List<T>();
			GetComponentsInChildren(includeInactive, list);
			return list.ToArray();
		}

		public void GetComponentsInChildren<T>(bool includeInactive, List<T> result)
		{
			result.Clear();
			Collect(includeInactive, result);
		}

		void Collect<T>(bool includeInactive, List<T> result)
		{
			if (!includeInactive && !activeInHierarchy) return;
			result.AddRange(_components.OfType<T>());
			foreach (Transform child in transform._children.ToArray()) child.gameObject.Collect(includeInactive, result);
		}

		internal override void DestroyNow()
		{
			if (_destroying) return;
			_destroying = true;
			foreach (Transform child in transform._children.ToArray()) child.gameObject.DestroyNow();
			foreach (Component c in _components.ToArray()) c.DestroyNow();
			transform.SetParentRaw(null);
			PlayerLoop._objects.RemoveAll(o => ReferenceEquals(o, this));
			_destroyed = true;
		}

		internal GameObject CloneTree(Dictionary<object, object> map)
		{
			var go = new GameObject(name, transform is RectTransform ? new[] { typeof(RectTransform) } : null) { _activeSelf = _activeSelf };
			map[this] = go;
			foreach (Component c in _components)
				map[c] = c is Transform ? go.transform : go.AddRaw(c.GetType());
			foreach (Transform child in transform._children)
				child.gameObject.CloneTree(map).transform.SetParentRaw(go.transform);
			return go;
		}
	}

	public class Component : Object
	{
		[ThreadStatic] internal static GameObject s_owner;
		internal bool _awoken, _started, _on;

		public Component() { gameObject = s_owner; }

		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject?.transform;
		internal override string GetName() => gameObject?.name;
		internal override void SetName(string value) => gameObject.name = value;
		internal virtual bool EnabledFlag => true;

		public T GetComponent<T>() => gameObject.GetComponent<T>();
		public T[] GetComponentsInChildren<T>(bool includeInactive = false) => gameObject.GetComponentsInChildren<T>(includeInactive);
		public void GetComponentsInChildren<T>(bool includeInactive, List<T> result) => gameObject.GetComponentsInChildren(includeInactive, result);

		internal void Sync()
		{
			if (_destroying || gameObject == null) return;
			if (!_awoken && gameObject.activeInHierarchy)
			{
				_awoken = true;
				Messages.Call(this, "Awake");
			}
			bool want = !_destroying && gameObject.activeInHierarchy && EnabledFlag;
			if (want == _on) return;
			_on = want;
			Messages.Call(this, want ? "OnEnable" : "OnDisable");
		}

		internal override void DestroyNow()
		{
			if (_destroying) return;
			_destroying = true;
			if (_on)
			{
				_on = false;
				Messages.Call(this, "OnDisable");
			}
			if (_awoken) Messages.Call(this, "OnDestroy");
			gameObject?._components.RemoveAll(c => ReferenceEquals(c, this));
			_destroyed = true;
		}
	}

	public class Behaviour : Component
	{
		[SerializeField] bool m_Enabled = true;

		public bool enabled
		{
			get => m_Enabled;
			set
			{
				if (m_Enabled == value) return;
				m_Enabled = value;
				Sync();
			}
		}

		public bool isActiveAndEnabled => _on;
		internal override bool EnabledFlag => m_Enabled;
	}

	public class MonoBehaviour : Behaviour { }

	public class ScriptableObject : Object
	{
		public static T CreateInstance<T>() where T : ScriptableObject => (T)CreateInstance(typeof(T));

		public static ScriptableObject CreateInstance(Type type)
		{
			var o = (ScriptableObject)Serializer.New(type);
			Messages.Call(o, "Awake");
			Messages.Call(o, "OnEnable");
			return o;
		}

		internal override void DestroyNow()
		{
			if (_destroying) return;
			_destroying = true;
			Messages.Call(this, "OnDisable");
			Messages.Call(this, "OnDestroy");
			_destroyed = true;
		}
	}

	// A blank placeholder: no texture; rect gives the native size used by Image.SetNativeSize.
	public class Sprite : Object
	{
		/// <summary>
		/// rect has no setter and is never assigned, so it always reads as 0 by 0 at the origin;
		/// Unity's Sprite.rect gives the sprite's area on its texture.
		/// </summary>
		public Rect rect { get; }
	}

	public sealed class CanvasGroup : Behaviour
	{
		[SerializeField] float m_Alpha = 1f;
		public float alpha { get => m_Alpha; set => m_Alpha = value; }
	}

	public sealed class ParticleSystem : Component { }

	// Finds Unity messages (Awake, Start, Update, ...) by name: most-derived declaration, any visibility.
	static class Messages
	{
		static readonly Dictionary<(Type, string), MethodInfo> _cache = new Dictionary<(Type, string), MethodInfo>();

		static MethodInfo Find(Type type, string name)
		{
			lock (_cache)
			{
				if (_cache.TryGetValue((type, name), out MethodInfo found)) return found;
				const BindingFlags flags = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
				for (Type t = type; t != null && t != typeof(Object) && found == null; t = t.BaseType)
					found = t.GetMethod(name, flags, null, Type.EmptyTypes, null);
				return _cache[(type, name)] = found;
			}
		}

		internal static void Call(object target, string name)
		{
			MethodInfo m = Find(target.GetType(), name);
			if (m == null) return;
			// The return value is dropped, so a Start declared as IEnumerator never runs its body
			// here, because nothing advances the iterator; Unity runs such a Start as a coroutine.
			try { m.Invoke(target, null); }
			catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
		}
	}

	// Unity's serialization as Instantiate uses it: [SerializeField]/public fields, Object references remapped into the clone.
	static class Serializer
	{
		static readonly Dictionary<Type, FieldInfo[]> _fields = new Dictionary<Type, FieldInfo[]>();

		internal static object New(Type type)
		{
			try { return Activator.CreateInstance(type, true); }
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				throw;
			}
			catch (MissingMethodException) when (!typeof(Object).IsAssignableFrom(type))
			{
				return RuntimeHelpers.GetUninitializedObject(type);
			}
		}

		static FieldInfo[] Fields(Type type)
		{
			lock (_fields)
			{
				if (_fields.TryGetValue(type, out FieldInfo[] found)) return found;
				var list = new List<FieldInfo>();
				const BindingFlags flags = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
				for (Type t = type; t != null && t != typeof(Object) && t != typeof(object); t = t.BaseType)
					list.AddRange(t.GetFields(flags).Where(f => !f.IsInitOnly && !f.IsDefined(typeof(NonSerializedAttribute), false) && IsSerialized(f.FieldType)
						&& (f.IsPublic || f.IsDefined(typeof(SerializeField), false))));
				return _fields[type] = list.ToArray();
			}
		}

		static bool IsPlain(Type t) => t.IsDefined(typeof(SerializableAttribute), false) && !t.IsAbstract && !t.IsInterface
			&& !typeof(Delegate).IsAssignableFrom(t) && !(t.Namespace ?? "").StartsWith("System");

		static bool IsSerialized(Type t) => t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)
			|| (t.IsValueType && t.Namespace == "UnityEngine") || IsPlain(t)
			|| (t.IsArray && t.GetArrayRank() == 1 && IsSerialized(t.GetElementType()))
			|| (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>) && IsSerialized(t.GetGenericArguments()[0]));

		internal static void CopyFields(object from, object to, Dictionary<object, object> map)
		{
			foreach (FieldInfo f in Fields(from.GetType())) f.SetValue(to, Copy(f.GetValue(from), map));
		}

		static object Copy(object value, Dictionary<object, object> map)
		{
			switch (value)
			{
				case null: return null;
				case Object o: return map.TryGetValue(o, out object clone) ? clone : o;
				case string _: return value;
				case Array a:
					Array arr = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
					for (int i = 0; i < a.Length; i++) arr.SetValue(Copy(a.GetValue(i), map), i);
					return arr;
				case IList l when value.GetType().IsGenericType:
					var list = (IList)Activator.CreateInstance(value.GetType());
					foreach (object e in l) list.Add(Copy(e, map));
					return list;
			}
			Type t = value.GetType();
			if (t.IsPrimitive || t.IsEnum || !IsPlain(t)) return value;
			object copy = t.IsValueType ? value : New(t);
			CopyFields(value, copy, map);
			return copy;
		}
	}
}
