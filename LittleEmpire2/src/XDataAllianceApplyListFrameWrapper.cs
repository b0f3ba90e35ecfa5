using UnityEngine;


    /// <summary>
    /// Alliance apply list frame. It binds by class name in Awake.
    /// </summary>
    public class XDataAllianceApplyListFrameWrapper : MonoBehaviour
    {
        /// <summary>
        /// This is typed as GameObject, not UIGrid, so callers must fetch any layout component
        /// themselves.
        /// </summary>
        public GameObject Grid;
        public GameObject ApplyItem;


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
