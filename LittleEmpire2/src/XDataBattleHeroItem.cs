/*
 * Gathers the sprite and marker object references for one battle hero slot, two
 * XDataProgressBarView references for hp and energy, and quality and star sprites. Awake passes
 * the runtime class name and GameObject to CodeUpdateManager's bind.
 */
using UnityEngine;

public class XDataBattleHeroItem : MonoBehaviour
{
    public UISprite HeadIcon;
    public UISprite LevelIcon;
    public UISprite BackIcon;
    public UISprite SelIcon;
    public UISprite Back2Icon;
    public GameObject DeadMask;
    public GameObject AddIconObj;

    public XDataProgressBarView hpProgress;
    public XDataProgressBarView energyProgress;
    public GameObject Indicator;

    public UISprite Quility;
    public UISprite Star;

	// Use this for initialization
	void Awake()
	{
            SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
	}
}
