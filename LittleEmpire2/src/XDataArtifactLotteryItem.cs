/*
 * Holds cost label, background sprite and button references, and binds its GameObject to
 * CodeUpdateManager during Awake.
 */
using UnityEngine;

public class XDataArtifactLotteryItem : MonoBehaviour
{
    public UILabel LabCost;
    public UISprite SpBackground;
    public UIButton BtnOnClick;

	// Use this for initialization
	void Awake()
	{
            SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
	}
}
