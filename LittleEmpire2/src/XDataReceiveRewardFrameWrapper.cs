/*
 * Holds title labels, a grid with its reward template, a background, a panel, a scroll widget, an
 * item group transform and a secret object, and registers with CodeUpdateManager on Awake.
 */
using LittleEmpire2.GameLogic.UI;
using UnityEngine;

public class XDataReceiveRewardFrameWrapper : MonoBehaviour
{
	public UILabel LabelTitle;
	public UILabel LabelExtraTitle;
	public UIGrid Grid;
	public GameObject RewardItem;
	public UISprite BgSprite;
	public GameObject PanelContent;
	public UIWidget Scroll;
    public Transform ItemGroupTrans;
    public GameObject SecretObj;
	void Awake()
	{
        CodeUpdateManager.Instance.bind(GetType().Name, gameObject);
	}
}
