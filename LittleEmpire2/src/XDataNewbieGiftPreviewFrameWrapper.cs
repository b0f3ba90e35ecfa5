/*
 * Holds a title, a reward table and its template, a tip label and a button for a gift preview, and
 * registers with CodeUpdateManager on Awake.
 */
using UnityEngine;

public class XDataNewbieGiftPreviewFrameWrapper : MonoBehaviour
{
    public UILabel LabTitle;
    public UITable TableRewards;
    public GameObject GoReward;
    public UILabel LabTip;
    public UIButton BtnGot;

    void Awake()
    {
        CodeUpdateManager.Instance.bind(GetType().Name, gameObject);
    }
}
