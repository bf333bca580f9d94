using System;
using System.Collections.Generic;
using org.ElvoMex.Core.Path;
using UnityEngine;

namespace org.ElvoMex.Core
{
	// MonoBehaviour whose Unity messages run the actions registered (usually from constructors) with Add*;
	// its paths advance in Update by the frame time.
	public class MonoBehaviourTool : MonoBehaviour
	{
		private readonly List<Action> _awake = new();
		private readonly List<Action> _start = new();
		private readonly List<Action> _enable = new();
		private readonly List<Action> _disable = new();
		private readonly List<Action> _destroy = new();
		private readonly List<Action<float>> _update = new();
		private readonly List<Loop> _loops = new();
		private readonly List<AnimPath> _paths = new();
		private AnimPath _path;

		private class Loop
		{
			public Action Action;
			public float Interval;
			public float Elapsed;
		}

		// The component's own path.
		public AnimPath Path => _path ??= new AnimPath();

		// A new path, advanced by this component until it ends or is stopped.
		public AnimPath CreateNewPath()
		{
			var path = new AnimPath();
			_paths.Add(path);
			return path;
		}

		protected void AddAwake(params Action[] actions) => _awake.AddRange(actions);
		protected void AddStart(Action action) => _start.Add(action);
		protected void AddEnable(Action action) => _enable.Add(action);
		protected void AddDisable(Action action) => _disable.Add(action);
		protected void AddDestroy(Action action) => _destroy.Add(action);
		protected void AddUpdate(Action<float> action) => _update.Add(action);

		// Calls action every `seconds` while the component is active and enabled.
		protected void AddLoop(Action action, float seconds) => _loops.Add(new Loop { Action = action, Interval = seconds });

		private void Awake() => Run(_awake);
		private void OnEnable() => Run(_enable);
		private void Start() => Run(_start);
		private void OnDisable() => Run(_disable);
		private void OnDestroy() => Run(_destroy);

		private void Update()
		{
			var dt = Time.deltaTime;
			foreach (var action in _update.ToArray()) action(dt);
			foreach (var loop in _loops.ToArray())
			{
				loop.Elapsed += dt;
				if (loop.Elapsed < loop.Interval) continue;
				loop.Elapsed = loop.Interval > 0 ? loop.Elapsed % loop.Interval : 0;
				loop.Action();
			}
			_path?.Update(dt);
			foreach (var path in _paths.ToArray()) path.Update(dt);
			_paths.RemoveAll(p => !p.IsPlaying);
		}

		private static void Run(List<Action> actions)
		{
			foreach (var action in actions.ToArray()) action();
		}
	}
}
