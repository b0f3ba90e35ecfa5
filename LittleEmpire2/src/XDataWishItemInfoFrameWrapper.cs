/*
 * Holds eight UILabels, three GameObjects and two UISprites from the inspector, and registers its
 * GameObject with the CodeUpdateManager singleton in Awake. None of the fields is read here.
 */
using UnityEngine;

public class XDataWishItemInfoFrameWrapper : MonoBehaviour
{
    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(base.GetType().Name, base.gameObject);
    }

    private void Start()
    {
    }

    public GameObject WishItem;
    public UILabel Desc;
    public UILabel OriPrice;
    public UILabel CurPrice;
    public GameObject HighCutoffGo;
    public UILabel HighCutoff;
    public GameObject LowCutoffGo;
    public UILabel LowCutOff;
    public UILabel LeftTimes;
    public UISprite Coin1;
    public UISprite Coin2;
    public UILabel CurItemCount;
    public UILabel Vip;
}
