/*
 * Holds the references for one shop exchange entry, grouped as icon frame sprites, item text and
 * count labels, a hero level display, and cost, exchange and marker controls. Awake binds this
 * GameObject to CodeUpdateManager under the runtime class name, and no code here sets or reads the
 * fields.
 */
using UnityEngine;

public class XDataBattleShopItem : MonoBehaviour
{
    public UISprite SpriteIcon;
    public UISprite SpriteIconFrame;
    public UISprite SpriteIconFrameBg;

    public UILabel LabelItemNum;
    public UILabel LabelDescription;
    public UILabel LabelItemName;
    public UILabel LabelAlreadyNum;
    public UILabel LabelNeedNum;

    public GameObject HeroLevel;
    public UILabel LabelHeroLevel;
    public UILabel LabelHL;

    public UISprite CoinIcon;
    public GameObject GOShowExchangeCount;
    public UIButton ButtonExchange;
    public GameObject ArtSide;
    public GameObject SoulIcon;
    public GameObject CanInLay;
	// Use this for initialization
	void Awake()
	{
            SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
	}
}
