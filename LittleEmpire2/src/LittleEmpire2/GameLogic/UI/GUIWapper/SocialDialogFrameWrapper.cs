/*
 * On Awake, takes its enabled state and the player-name label from an
 * XDataSocialDialogFrameWrapper on the same GameObject, when one is present.
 */
using UnityEngine;

namespace LittleEmpire2.GameLogic.UI.GUIWapper
{
	public class SocialDialogFrameWrapper : MonoBehaviour {
		public UILabel PlayerNameLabel;

		// Use this for initialization
		void Start () {
			
		}
		
		// Update is called once per frame
		void Update () {
			
		}

		void Awake()
		{
			XDataSocialDialogFrameWrapper wrapper = this.GetComponent<XDataSocialDialogFrameWrapper>() as XDataSocialDialogFrameWrapper;
			if (wrapper != null)
			{
				base.enabled = wrapper.enabled;

				PlayerNameLabel = wrapper.PlayerNameLabel;
			}
		}
	}
}
