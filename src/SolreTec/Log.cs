/*
 * Writes messages to the Unity console with a level tag, using Unity's warning and error channels
 * for Warn and Error.
 */
namespace SolreTec
{
	public static class Log
	{
		public static void Debug(object message) => UnityEngine.Debug.Log("[DEBUG] " + message);
		public static void Info(object message) => UnityEngine.Debug.Log("[INFO] " + message);
		public static void Warn(object message) => UnityEngine.Debug.LogWarning("[WARN] " + message);
		public static void Error(object message) => UnityEngine.Debug.LogError("[ERROR] " + message);
	}
}
