using UnityEngine;

    /// <summary>
    /// Member rank frame. It binds by class name in Awake, so renaming the class changes the key it
    /// binds with.
    /// </summary>
    public class XDataAllianceAdventureMemberRankFrameWrapper : MonoBehaviour
    {

        public UIGrid Grid;
        /// <summary>
        /// A template row that is cloned into Grid.
        /// </summary>
        public GameObject DamagedItemObj;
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
