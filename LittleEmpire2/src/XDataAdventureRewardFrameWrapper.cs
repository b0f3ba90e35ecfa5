/*
 * Exposes an adventure reward frame's star labels, withdraw buttons, got markers, chest icons,
 * item groups and grids as Inspector-assigned fields, several of them arrays. Awake binds the
 * GameObject to the CodeUpdateManager singleton by runtime type name, and Start is empty.
 */
using UnityEngine;


public class XDataAdventureRewardFrameWrapper : MonoBehaviour
{
    public UILabel StarCountLabel;
    /// <summary>
    /// Array lengths come from the Inspector, and nothing in this class compares them with each
    /// other.
    /// </summary>
    public UILabel[] StarCountLevelLabels;
    public UIButton[] WithdrawButtons;
    public GameObject[] GotLabelObjs;
    public UISprite[] ChestIcons;
    public GameObject[] ItemGroups;
    public GameObject[] BackgroundGroups;

    public XDataChestRewardItem RewardItem;
    public UIGrid[] Grid;

    #region FrameMethod

    // Use this for initialization
    void Start()
    {
    }

    #endregion

    #region LifecycleMethod

    //Awake after prefab is instantiate
    void Awake()
    {
        //bind code update
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
    }
    #endregion


}
