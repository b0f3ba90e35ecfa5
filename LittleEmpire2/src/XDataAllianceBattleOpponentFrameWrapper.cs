using UnityEngine;

    /// <summary>
    /// Battle opponent frame. It binds by class name in Awake.
    /// </summary>
    public class XDataAllianceBattleOpponentFrameWrapper : MonoBehaviour
    {
        public UILabel Level;
        public UILabel Name;
        /// <summary>
        /// A hero template, separate from the grid it is placed into.
        /// </summary>
        public GameObject HeroObj;
        public GameObject HeroGridObj;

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
