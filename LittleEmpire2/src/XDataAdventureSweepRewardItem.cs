/*
 * Holds the icon, frame, background, label and three indicator objects for one sweep reward entry,
 * and binds itself to CodeUpdateManager on Awake.
 */
using UnityEngine;
public class XDataAdventureSweepRewardItem : MonoBehaviour
{
    public XDataItemIcon RewardIcon;

    public XDataItemFrame FrameSprite;

    public XDataItemBackground BackgroundSprite;

    public UILabel RewardLabel;

    public GameObject SoulIndicatorObj;

    public GameObject EquipFragmentIndicatorObj;

    public GameObject ArtifactIndicatorObj;

    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }

    void Start()
    {

    }
}
