/*
 * Plain data for one bot: its place, name and bet.
 */
namespace org.ElvoMex.Core.Games.Common
{
	public class PlayerBot
	{
		public int Place { get; set; }
		public string Name { get; set; }
		public long Bet { get; set; }
	}
}
