/*
 * Polls the screen size each frame through the update action registered in the constructor and
 * compares it with the last stored size; nothing is written or stored while GameModel.Current is
 * null.
 */
using org.ElvoMex.Core;
using UnityEngine;

namespace SolreTec.Plinko.Views
{
	// Sets "IsVerticalOrientation" (width < height) and raises "OnScreenRatioChanged" whenever the screen size changes.
	public class ScreenOrientationWatcher : Binder
	{
		/// <summary>
		/// Starting at -1 makes the first frame with a model publish the orientation.
		/// </summary>
		private int _width = -1;
		private int _height = -1;

		public ScreenOrientationWatcher()
		{
			AddUpdate(CheckScreen);
		}

		private void CheckScreen(float deltaTime)
		{
			if (Model == null || Screen.width == _width && Screen.height == _height)
				return;
			_width = Screen.width;
			_height = Screen.height;
			Model.Set("IsVerticalOrientation", _width < _height);
			Model.EventManager.Invoke("OnScreenRatioChanged");
		}
	}
}
