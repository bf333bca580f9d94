using SolreTec.Common;

namespace SolreTec.Common.Device
{
	public enum ECustomInputCode
	{
		None,
		Play,
	}

	// The cabinet's buttons: a press reaches the place's player FSM ("OnDeviceEvent") and its panel ("DeviceBtn").
	public static class DeviceInput
	{
		public static void Press(int place, ECustomInputCode code, bool pressed)
		{
			var settings = GameSettings.Current;
			if (settings == null)
				return;
			if (settings.Players.TryGetValue(place, out var player))
				player.Invoke("OnDeviceEvent", code, pressed);
			settings.Model.EventManager.Invoke(CommonUtils.Event(place, "DeviceBtn"), code, pressed);
		}
	}
}
