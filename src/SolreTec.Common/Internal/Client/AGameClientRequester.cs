/*
 * Base for request builders that need the model and the game client, both fixed at construction.
 */
using org.ElvoMex.Core.Model;

namespace SolreTec.Common.Internal.Client
{
	public abstract class AGameClientRequester
	{
		protected DynamicModel Model { get; }
		protected IGameClient Client { get; }

		protected AGameClientRequester(DynamicModel model, IGameClient client)
		{
			Model = model;
			Client = client;
		}
	}
}
