/*
 * Place display states, and the interface through which subscribers receive them.
 */
namespace SolreTec.Plinko.Base
{
	public enum EPlinkoPlayerStateType
	{
		Empty,
		Play,
		WinInfo,
		Jp
	}

	public interface IPlinkoPlayerStateSubscriber
	{
		void SetState(EPlinkoPlayerStateType state, bool hard);
	}
}
