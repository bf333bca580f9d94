namespace org.RvnTools.Tools.Anims.AnimCore
{
	// The same AxAnim under the RvnTools name.
	public class AxAnim : org.ElvoMex.Tools.Anims.AnimCore.AxAnim
	{
	}
}
