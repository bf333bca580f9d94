/*
 * Runs two text effects on MonoBehaviourTool paths: a colour flash that returns to a base colour,
 * and a scale up, hold and back down to 1.
 */
using org.ElvoMex.Core;
using org.ElvoMex.Core.Path;
using TMPro;
using UnityEngine;

namespace SolreTec.Common.GameComponents.Players
{
	public class TextAnim : MonoBehaviourTool
	{
		[SerializeField] private TMP_Text _text;
		[SerializeField] private Color _flashColor = new Color(1f, 0.92f, 0.016f);

		private Color _baseColor;
		private AnimPath _colorPath;

		public void ColorAnim(float time)
		{
			// The base colour is captured only before the first flash. A flash that restarts an
			// unfinished one therefore does not take the flash colour as the base.
			if (_colorPath == null)
				_baseColor = _text.color;
			_colorPath?.StopPath();
			_colorPath = CreateNewPath().Action(() => _text.color = _flashColor).Wait(time).Action(() => _text.color = _baseColor);
		}

		public void ScaleAnim(float timeUp, float timeHold, float timeDown, float scale)
		{
			Path.StopPath();
			EasingPath.EasingLinear(EasingPath.EasingLinear(Path, timeUp, 1, scale, SetScale).Wait(timeHold), timeDown, scale, 1, SetScale);
		}

		private void SetScale(float scale) => _text.transform.localScale = new Vector3(scale, scale, 1);
	}
}
