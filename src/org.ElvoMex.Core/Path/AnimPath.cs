using System;
using System.Collections.Generic;

namespace org.ElvoMex.Core.Path
{
	// A chain of steps run in order by Update(frame time); a step gets the time left in the frame and
	// returns the time it did not use (>= 0) when done, or -1 while it still runs.
	public class AnimPath
	{
		private readonly List<Func<float, float>> _steps = new();
		private readonly List<(Action action, bool removeAfterCall)> _onStop = new();
		private int _run;

		public bool IsPlaying => _steps.Count > 0;

		public AnimPath Action(Action action) => Add(dt =>
		{
			action();
			return dt;
		});

		public AnimPath Wait(float seconds)
		{
			var left = seconds;
			return Add(dt => (left -= dt) > 0 ? -1 : -left);
		}

		// onStop runs when StopPath() cuts the path before its end; removeAfterCall: true = a one-shot callback
		// for this run (dropped after its call or when the path ends), false = kept for every later stop.
		public AnimPath Stop(Action onStop, bool removeAfterCall)
		{
			_onStop.Add((onStop, removeAfterCall));
			return this;
		}

		public void StopPath()
		{
			_run++;
			if (_steps.Count == 0) return;
			_steps.Clear();
			var callbacks = _onStop.ToArray();
			_onStop.RemoveAll(s => s.removeAfterCall);
			foreach (var callback in callbacks) callback.action();
		}

		public void Update(float dt)
		{
			if (_steps.Count == 0) return;
			while (_steps.Count > 0)
			{
				var run = _run;
				dt = _steps[0](dt);
				if (run != _run || dt < 0) return;
				_steps.RemoveAt(0);
			}
			_onStop.RemoveAll(s => s.removeAfterCall);
		}

		internal AnimPath Add(Func<float, float> step)
		{
			_steps.Add(step);
			return this;
		}
	}
}
