/*
 * Holds the parts of a level button set in the Inspector: level label, avatar, frame and
 * background sprites, lock and indicator objects, a tweener, star sprites and a reward object.
 * Awake binds it to CodeUpdateManager.
 */
using UnityEngine;
public class XDataAdventureLevelButton : MonoBehaviour
{
    public UILabel LevelLabel;

    public UISprite AvatarSprite;

    public UISprite FrameSprite;

    public UISprite BackgroundSprite;

    public GameObject LockObj;

    public GameObject IndicatorEffectObj;

    public GameObject NormalLevelGroup;

    public GameObject NonBossGlowObj;

    public UITweener NonBossLevelTweener;

    public UISprite[] Stars;

    public GameObject StarGroupObj;

    public GameObject Reward;

    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }

    void Start()
    {

    }
}
