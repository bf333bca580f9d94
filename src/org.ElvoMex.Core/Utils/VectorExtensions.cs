/*
 * Returns copies of a vector with one component replaced; the original is untouched because
 * vectors are structs.
 */
using UnityEngine;

namespace org.ElvoMex.Core.Utils
{
	public static class VectorExtensions
	{
		public static Vector2 SetX(this Vector2 vector, float x) => new Vector2(x, vector.y);
		public static Vector2 SetY(this Vector2 vector, float y) => new Vector2(vector.x, y);
		public static Vector3 SetY(this Vector3 vector, float y) => new Vector3(vector.x, y, vector.z);
	}
}
