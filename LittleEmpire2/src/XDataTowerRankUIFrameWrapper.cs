/*
 * Holds three inspector-assigned UILabels and registers its GameObject with the CodeUpdateManager
 * singleton in Awake.
 */
using UnityEngine;

public class XDataTowerRankUIFrameWrapper : MonoBehaviour
{
    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(base.GetType().Name, base.gameObject);
    }

    public UILabel LabFrameTitle;
    public UILabel LabCurLevel;
    public UILabel LabCurRanking;
}
