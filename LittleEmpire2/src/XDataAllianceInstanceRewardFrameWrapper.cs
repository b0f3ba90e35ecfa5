using UnityEngine;

    /// <summary>
    /// Instance reward frame. It binds by class name in Awake. Its empty Update method still gets
    /// called every frame.
    /// </summary>
    public class XDataAllianceInstanceRewardFrameWrapper : MonoBehaviour
    {
        public GameObject Grid;
        public GameObject RewardItem;

        #region FrameMethod

        // Use this for initialization
        void Start()
        {
        }
        // Update is called once per frame
        void Update()
        {

        }

        #endregion

        #region FrameMethod

        /// <summary>
        /// This has an empty body, so calling it has no effect.
        /// </summary>
        public void OnClose()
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
