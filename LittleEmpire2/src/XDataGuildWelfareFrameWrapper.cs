/*
 * Preview and get-reward buttons, a reward table with its prefab, and a description label for a
 * guild welfare frame, registered with CodeUpdateManager on Awake.
 */
using UnityEngine;

public class XDataGuildWelfareFrameWrapper : MonoBehaviour
{
    public UIButton BtnPreview;

    public UIButton BtnGetReward;

    public UITable TabRewards;

    public GameObject GoPrefabReward;

    public UILabel LabDesc;

    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
    }
}
