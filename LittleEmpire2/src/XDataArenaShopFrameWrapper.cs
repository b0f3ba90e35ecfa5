/*
 * Holds the arena shop's grid, scroll view, item template, score and title labels, icon and arrow
 * sprites, and a dictionary of shop objects. System.Collections.Generic is imported for that
 * Dictionary. Awake binds the GameObject to CodeUpdateManager.
 */
using System.Collections.Generic;
using UnityEngine;

public class XDataArenaShopFrameWrapper : MonoBehaviour
{
    public UIGrid GridBattleShop;
    public UIScrollView ScrollView;
    public GameObject BattleShopItemGO;
    public UILabel Score;
    public UILabel Title;
    public UISprite Icon;
    public UISprite SpArrow;

    /// <summary>
    /// The initializer creates the dictionary, so it is not null once the component exists. Unity
    /// does not serialize Dictionary fields, so its entries are runtime-only and not saved with the
    /// prefab.
    /// </summary>
    public Dictionary<int, GameObject> shopObjs = new Dictionary<int, GameObject>();
    #region LifecycleMethod

    //Awake after prefab is instantiate
    void Awake()
    {
        //bind code update
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
    }
    #endregion


}
