/*
 * Types for building rocket skins: a builder contract as an interface and as a MonoBehaviour base,
 * the rocket part kinds, and for each part the images to paint and the sprites available.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace SolreTec.RocketGame.Skin
{
	public interface ISkinBuilder
	{
		void Initialize();
		void UpdateSkin(IList<int> skinParams);
	}

	public abstract class ARocketSkinBuilder : MonoBehaviour
	{
		public abstract void Initialize();
		public abstract void UpdateSkin(IList<int> skinParams);
	}

	public enum ComponentType
	{
		Body,
		Nose,
		Wings,
		Window,
		Engine
	}

	[Serializable]
	public class RocketElements
	{
		public ComponentType Type;
		public Image[] Images;
	}

	[Serializable]
	public class ComponentElements
	{
		public ComponentType Type;
		public List<Sprite> Sprites;
	}
}
