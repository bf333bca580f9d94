using org.ElvoMex.Core;
using org.ElvoMex.Core.Path;
using UnityEngine;

namespace org.ElvoMex.Tools.Anims.AnimCore
{
	// A short "pulse": Play() scales the transform up to _scale and back over _duration seconds.
	public class AxAnim : MonoBehaviourTool
	{
		[SerializeField] private float _duration = 0.2f;
		[SerializeField] private float _scale = 1.2f;

		private Vector3 _baseScale;

		public void Play()
		{
			if (!Path.IsPlaying) _baseScale = transform.localScale;
			Path.StopPath();
			var half = _duration / 2;
			EasingPath.EasingLinear(EasingPath.EasingLinear(Path, half, 1, _scale, SetScale), half, _scale, 1, SetScale);
		}

		private void SetScale(float scale) => transform.localScale = new Vector3(_baseScale.x * scale, _baseScale.y * scale, _baseScale.z * scale);
	}
}
