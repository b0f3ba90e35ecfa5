/*
 * Keeps the member grid, battle slots, timer and bonus labels of an alliance battle formation
 * frame as public Inspector fields. Awake binds the GameObject to CodeUpdateManager under
 * GetType().Name, so a subclass would register under its own name.
 */
using UnityEngine;

public class XDataAllianceBattleFormationFrameWrapper : MonoBehaviour
{
    public GameObject MembersGrid;
    public GameObject MemberItem;
    public GameObject BattleItem;

    /// <summary>
    /// Slots is an array whose size is set in the Inspector, not in code.
    /// </summary>
    public GameObject[] Slots;
    public GameObject TopPanel;
    /// <summary>
    /// A separate Camera reference is kept here alongside the UI objects.
    /// </summary>
    public Camera uiCamera;

    public GameObject TimeObj;
    public UILabel TimeDesc;
    public UILabel Timer;

    public GameObject MemUpObj;
    public GameObject MemDownObj;

    public UILabel[] ColumnBonusLabels;
    public UILabel FormationCount;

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
