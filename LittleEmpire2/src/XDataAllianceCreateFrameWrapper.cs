/*
 * Keeps the two UIInput fields, the CostMoju label and the icon of the alliance create frame.
 * Awake binds the GameObject to CodeUpdateManager.
 */
using UnityEngine;

    public class XDataAllianceCreateFrameWrapper : MonoBehaviour
    {
        public UIInput Name;
        public UIInput Announcement;

        public UILabel CostMoju;
        public XDataLotteryItem Icon;


        #region LifecycleMethod

        //Awake after prefab is instantiate
        void Awake()
        {
            //bind code update
            SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
        }
        #endregion


    }
