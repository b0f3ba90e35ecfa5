/*
 * References for an adventure difficulty frame: a level button, a grid and scroll view, challenge
 * count, stamina cost and title labels; Awake binds the game object to CodeUpdateManager.
 */
using UnityEngine;

public class XDataEventAdventureDifficultyFrameWrapper : MonoBehaviour
{
    public XDataEventAdventureLevelBtn LevelBtn;

    public UIGrid Grid;

    public UILabel ChallengeCountLabel;

    public UILabel StaminaCostLabel;

    public UILabel TitleLabel;

    /// <summary>
    /// Plain serialized int set in the Inspector; it is 0 when left unset.
    /// </summary>
    public int MaxLevelCount;

    public UIScrollView ScrollView;

    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
    }

    private void Start()
    {
    }
}
