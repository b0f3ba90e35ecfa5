/*
 * Wraps a UISprite's alpha and can restore the value it had at Start. Awake runs first and may
 * replace the enabled flag and the sprite from an XDataBlackMaskBehaviour on the same object.
 */
using LittleEmpire2;
using UnityEngine;

namespace Assets.Scripts.GameLogic.Camera
{
	public class BlackMaskBehaviour : MonoBehaviour
	{
		public UISprite sprite;
		private float defaultAlpha;

		public float Alpha
		{
			set { sprite.alpha = value; }
			get { return sprite.alpha; }
		}

		void Start()
		{
			// Start runs after Awake, so this records the alpha of the sprite chosen there.
			defaultAlpha = Alpha;
		}

		public void ResetToDefaultAlpha()
		{
			Alpha = defaultAlpha;
		}

		void Awake()
		{
			XDataBlackMaskBehaviour config = GetComponent<XDataBlackMaskBehaviour>();

			if(config != null)
			{
				enabled = config.enabled;
				sprite = config.sprite;
			}

		}
	}
}
