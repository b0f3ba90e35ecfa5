using UnityEngine;

/// <summary>
/// Keeps the labels, progress sprites, chapter navigation, mode buttons and indicator objects of an
/// instance map frame, and hands its GameObject to CodeUpdateManager.bind under the class name.
/// </summary>
public class XDataInstanceMapFrameWrapper : MonoBehaviour {

    public UILabel ChapterName;
    public UILabel LevelLabel;
    public UILabel EXLabel;
    /// <summary>
    /// EXProgress and StaminaProgress are sprites paired by name with EXLabel and StaminaLabel.
    /// </summary>
    public UISprite EXProgress;
    public UILabel StaminaLabel;
    public UISprite StaminaProgress;
	public GameObject NextChapter;
	public GameObject PreChapter;
	public GameObject Chests;
    public GameObject EliteBtnObj;
    public GameObject NormalBtnObj;
    public GameObject EliteChallengeObj;

    /// <summary>
    /// Three indicator objects, for hero, backpack and task.
    /// </summary>
    public GameObject GoIndictorHero;
    public GameObject GoIndictorBackpack;
    public GameObject GoIndictorTask;

    public UILabel EliteChallengeNum;

    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, gameObject);
    }
}
