/*
 * References for the elite adventure level info frame: title, count, stamina, gold, exp and
 * description labels, a panel tweener, and arrays for artifact, reward, soul and fragment
 * indicators. Awake binds to CodeUpdateManager.
 */
using UnityEngine;

public class XDataEliteAdventureLevelInfoFrameWrapper : MonoBehaviour
{
    /// <summary>
    /// A const, so Unity does not serialize it and every instance shares the value.
    /// </summary>
    public const int PlayCountMockupID = 0;
    public UILabel TitleLabel;
    public UILabel CountLabel;
    public UILabel StaminaLabel;
    public UILabel GoldLabel;
    public UILabel ExpLabel;
    public UILabel DescriptionLabel;
    public UITweener PanelTweener;
    public GameObject[] ArtifactIndicators;
    public XDataItemIcon[] RewardIcons;
    public XDataItemBackground[] RewardBackgroundIcons;
    public GameObject[] RewardFrames;

    public GameObject[] SoulIndicatorObjs;
    public GameObject[] FragmentIndicatorObjs;

    void Awake()
    {
        CodeUpdateManager.Instance.bind(GetType().Name, gameObject);
    }
    // Use this for initialization
    void Start()
    {
    }
}
