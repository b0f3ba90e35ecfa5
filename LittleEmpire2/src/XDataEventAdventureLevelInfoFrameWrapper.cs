/*
 * Title, challenge count, stamina, no-drop and description labels, plus a reward grid and item
 * template, for an adventure level info frame; Awake registers it with CodeUpdateManager.
 */
using UnityEngine;

public class XDataEventAdventureLevelInfoFrameWrapper : MonoBehaviour
{
    public UILabel TitleLabel;

    public UILabel ChallengeCountLabel;

    public UILabel StaminaLabel;

    public UILabel NoDropLabel;

    public UILabel DescriptionLabel;

    public GameObject RewardGrid;

    public GameObject RewardItem;

    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
    }

    private void Start()
    {
    }
}
