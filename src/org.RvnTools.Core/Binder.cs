namespace org.RvnTools.Core
{
	// The same Binder under the RvnTools name.
	public class Binder : org.ElvoMex.Core.Binder
	{
	}
}
