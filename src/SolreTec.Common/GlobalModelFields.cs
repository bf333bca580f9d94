/*
 * Static holder for the game client. GameMain.SetSettings sets it and player states read it.
 */
using SolreTec.Common.Internal.Client;

namespace SolreTec.Common
{
	public static class GlobalModelFields
	{
		public static class Services
		{
			public static class GameClientService
			{
				public static IGameClient GameClient { get; set; }
			}
		}
	}
}
