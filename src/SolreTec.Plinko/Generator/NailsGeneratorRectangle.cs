/*
 * Declares a MonoBehaviour that also runs in edit mode. It defines no fields or methods of its
 * own.
 */
using ZalmeNo.Internal.Proto.Stellar;
using SolreTec.Plinko.Views.Balls;
using SolreTec.Plinko.Views.GridObjects;
using SolreTec.Plinko.Views.GridObjects.Cups;
using SolreTec.Common.Device;
using SolreTec.Common.Internal.Middleware;
using SolreTec.Plinko._SRC.Internal;
using SolreTec.UnityExtensions;
using UnityEngine;
using UnityEngine.UI;
using SolreTec.ObjectPool;
using Debug = UnityEngine.Debug;
using Random = UnityEngine.Random;

namespace SolreTec.Plinko.Generator
{
	[ExecuteInEditMode]
	public class NailsGeneratorRectangle : MonoBehaviour
	{
	}
}
