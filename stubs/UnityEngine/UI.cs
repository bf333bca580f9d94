// Stand-in for Unity's uGUI (UnityEngine.UI), TextMeshPro (TMPro) and Coffee's UIParticle: component state only, no rendering.
using UnityEngine;
using UnityEngine.UI;

namespace UnityEngine.UI
{
	[RequireComponent(typeof(RectTransform))]
	public abstract class Graphic : MonoBehaviour
	{
		[SerializeField] Color m_Color = Color.white;
		public virtual Color color { get => m_Color; set => m_Color = value; }
		public RectTransform rectTransform => transform as RectTransform;
	}

	public abstract class MaskableGraphic : Graphic { }

	public class Image : MaskableGraphic
	{
		[SerializeField] Sprite m_Sprite;
		public Sprite sprite { get => m_Sprite; set => m_Sprite = value; }

		// Sizes the RectTransform to the sprite's rect, when the sprite has one.
		public void SetNativeSize()
		{
			if (m_Sprite != null && m_Sprite.rect.width > 0 && rectTransform != null) rectTransform.sizeDelta = m_Sprite.rect.size;
		}
	}
}

namespace TMPro
{
	public abstract class TMP_Text : MaskableGraphic
	{
		[SerializeField] string m_text = "";
		public virtual string text { get => m_text; set => m_text = value; }

		public float alpha
		{
			get => color.a;
			set => color = new Color(color.r, color.g, color.b, value);
		}
	}

	public class TextMeshProUGUI : TMP_Text { }
}

namespace Coffee.UIExtensions
{
	public class UIParticle : MaskableGraphic
	{
		public void Play() { } // the particles are drawn by the renderer, which the stand-in has not: nothing to run
	}
}
