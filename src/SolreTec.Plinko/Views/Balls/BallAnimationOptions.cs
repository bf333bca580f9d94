/*
 * Serializable settings of a ball animation: a duration and a midpoint.
 */
using System;

namespace SolreTec.Plinko.Views.Balls
{
	[Serializable]
	public struct BallAnimationOptions
	{
		public float Duration;
		public float MidpointX_Normalized;
		public float MidpointY;
	}
}
