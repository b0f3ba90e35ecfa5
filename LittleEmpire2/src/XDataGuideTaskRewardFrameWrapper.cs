/*
 * Title, tip, description and status labels, content and reward tables with a reward object, and a
 * go button for a guide task reward frame; Awake registers with CodeUpdateManager.
 */
using UnityEngine;

public class XDataGuideTaskRewardFrameWrapper : MonoBehaviour
{
    public UILabel LabGuideTitle;

    public UITable TabCtlContent;

    public UITable TabCtlRewards;

    public GameObject GoGuideTaskReward;

    public UILabel LabGuideTip;

    public UILabel LabGuideDesc;

    public UIButton BtnGo;

    public UILabel LabTaskStatus;

    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
    }
}
