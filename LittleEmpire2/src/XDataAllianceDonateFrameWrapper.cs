/*
 * References the donate frame's confirm panel and its number and current value displays. Awake
 * binds the GameObject to CodeUpdateManager, and Start is empty.
 */
using UnityEngine;


    public class XDataAllianceDonateFrameWrapper : MonoBehaviour
    {
        public GameObject ConfirmPanel;
        /// <summary>
        /// These are typed as GameObject rather than UILabel, so any label on them has to be
        /// fetched from the object.
        /// </summary>
        public GameObject Number;
        public GameObject CurGold;
        public GameObject CurMojo;
        public GameObject CurDonate;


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
