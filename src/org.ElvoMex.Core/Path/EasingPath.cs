using System;

namespace org.ElvoMex.Core.Path
{
	public static class EasingPath
	{
		// Appends a step of `duration` seconds calling onValue each update with the linear value from..to (last call: to).
		public static AnimPath EasingLinear(AnimPath path, float duration, float from, float to, Action<float> onValue)
		{
			var time = 0f;
			return path.Add(dt =>
			{
				time += dt;
				if (time < duration)
				{
					onValue(from + (to - from) * time / duration);
					return -1;
				}
				onValue(to);
				return time - duration;
			});
		}
	}
}
