/*
 * References a grid and an apply item template for an alliance instance reward apply list and
 * stores RewardGid. Awake binds the GameObject to CodeUpdateManager.
 */
using UnityEngine;

    public class XDataAllianceInstanceRewardApplyListFrameWrapper : MonoBehaviour
    {
        public GameObject Grid;
        public GameObject ApplyItem;

        /// <summary>
        /// RewardGid is public and serialized, so a value saved on the prefab or scene replaces the
        /// 0 initializer when the object loads.
        /// </summary>
        public int RewardGid = 0;

        #region FrameMethod

        // Use this for initialization
        void Start()
        {
        }

        #endregion

        #region FrameMethod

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
