/*
 * Stores HUD references set in the inspector and, on Awake, binds its GameObject to the
 * CodeUpdateManager singleton under its runtime type name. Nothing in this class shows or hides
 * the indicators itself.
 */
using UnityEngine;
/// <summary>
/// Holds the indicator and mode-switch references for the adventure HUD.
/// </summary>
public class XDataAdventureUI : MonoBehaviour
{
    public GameObject NewMailIndicator;

    public GameObject NewTaskIndicator;

    public GameObject EliteBattleIndicator;

    public GameObject NewDailyTaskIndicator;

    public GameObject BagIndicator;

    public GameObject HeroFormationIndicator;

    public GameObject SwitchingMaskObj;

    public UIButton ModeButton;

    public GameObject ModeButtonEffectObj;

    public UILabel ModeLabel;

    public UILabel EliteChallengeCountLabel;

    public GameObject ChestMaskObj;

    void Awake()
    {
        // GetType().Name gives the short class name with no namespace, so that name is the key.
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }

    void Start()
    {

    }
}
