using UnityEngine;

    /// <summary>
    /// Person rank frame. It binds by class name in Awake.
    /// </summary>
    public class XDataAllianceAdventurePersonRankFrameWrapper : MonoBehaviour
    {
        public UIGrid Grid;
        public GameObject DamagedItemObj;
/// <summary>
/// These references are assigned on the prefab; an unassigned one stays null until it is used.
/// </summary>
public UILabel AllianceName;
public UILabel KillTime;
public XDataLotteryItem Icon;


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
