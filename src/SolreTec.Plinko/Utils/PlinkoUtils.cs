/*
 * Copies the cup multipliers from Plinko settings into the model under CupMults; null settings
 * change nothing.
 */
using org.ElvoMex.Core.Model;
using SolreTec.Common;
using SolreTec.Common.Internal.Middleware;

namespace SolreTec.Plinko.Utils
{
    public static class PlinkoUtils
    {
        public static void ApplySettings(DynamicModel model, MwGamePlinkoSettings settings)
        {
            if (settings is null) return;
            model.Set("CupMults", settings.CupMults);
        }
    }
}
