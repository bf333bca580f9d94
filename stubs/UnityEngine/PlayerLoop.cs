// Stand-in for Unity's player loop (stand-in-only PlayerLoop: frames, main-thread queue, scene roots) and Time, Screen, Debug, Application.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class PlayerLoop
	{
		static readonly ConcurrentQueue<Action> _queue = new ConcurrentQueue<Action>();
		internal static readonly List<GameObject> _objects = new List<GameObject>();
		internal static readonly List<Object> _pendingDestroy = new List<Object>();

		public static IReadOnlyList<GameObject> Roots => _objects.Where(o => o.transform.parent == null).ToList();

		public static void Post(Action action) => _queue.Enqueue(action ?? throw new ArgumentNullException(nameof(action)));

		// One frame: advance Time, run the queued actions, pending Starts, every Update, then the deferred Destroys.
		public static void Frame(float deltaTime)
		{
			Time.Advance(deltaTime);
			for (int n = _queue.Count; n > 0 && _queue.TryDequeue(out Action action); n--)
			{
				try { action(); }
				catch (Exception e) { Debug.LogException(e); }
			}
			Component[] components = _objects.ToArray().Where(o => o.activeInHierarchy).SelectMany(o => o._components.ToArray()).ToArray();
			foreach (Component c in components)
				if (c._on && !c._started)
				{
					c._started = true;
					Messages.Call(c, "Start");
				}
			foreach (Component c in components)
				if (c._on && c._started) Messages.Call(c, "Update");
			while (_pendingDestroy.Count > 0)
			{
				Object[] dead = _pendingDestroy.ToArray();
				_pendingDestroy.Clear();
				foreach (Object o in dead)
					if (o) o.DestroyNow();
			}
		}

		public static void Reset()
		{
			foreach (GameObject root in Roots) root.DestroyNow();
			_objects.Clear();
			_pendingDestroy.Clear();
			while (_queue.TryDequeue(out _)) { }
			Time.Reset();
		}
	}

	public static class Time
	{
		public static float deltaTime { get; private set; }

		internal static void Advance(float dt) => deltaTime = dt;

		internal static void Reset() => deltaTime = 0;
	}

	public static class Screen
	{
		/// <summary>
		/// Starts at a fixed 1920 by 1080 whatever the display; Unity reports the real window size.
		/// </summary>
		public static int width { get; private set; } = 1920;
		public static int height { get; private set; } = 1080;
		public static bool fullScreen { get; private set; }

		/// <summary>
		/// The new values show at once here; in Unity the switch happens only after the current
		/// frame ends, so Screen.width keeps the old value until then.
		/// </summary>
		public static void SetResolution(int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
			fullScreen = fullscreen;
		}
	}

	public enum LogType { Error, Assert, Warning, Log, Exception }

	public static class Application
	{
		public delegate void LogCallback(string condition, string stackTrace, LogType type);
		public static event LogCallback logMessageReceived;
		internal static void Raise(string condition, Func<string> stackTrace, LogType type) => logMessageReceived?.Invoke(condition, stackTrace(), type);
	}

	// Every log line goes to standard error (standard output is left to the host's screen).
	public static class Debug
	{
		public static void Log(object message) => Write(message, LogType.Log);
		public static void LogWarning(object message) => Write(message, LogType.Warning);
		public static void LogError(object message) => Write(message, LogType.Error);

		public static void LogException(Exception exception)
		{
			Console.Error.WriteLine(exception);
			Application.Raise($"{exception.GetType().Name}: {exception.Message}", () => exception.StackTrace, LogType.Exception);
		}

		static void Write(object message, LogType type)
		{
			string text = message?.ToString() ?? "Null";
			Console.Error.WriteLine(type == LogType.Log ? text : $"{type}: {text}");
			Application.Raise(text, () => Environment.StackTrace, type);
		}
	}
}
