/*
 * Exposes the icon, name, leader, people count, rank and description of an alliance information
 * frame, plus the apply and de-apply buttons. Awake binds the GameObject to CodeUpdateManager.
 */
using UnityEngine;

    public class XDataAllianceInformationFrameWrapper : MonoBehaviour
    {
        public XDataLotteryItem   Icon;
        public UILabel            AllianceName;
        public UILabel            LeaderName;
        public UILabel            PeopleNum;
        public UILabel            Rank;
        public UILabel            Desc;
        /// <summary>
        /// ApplyButton and DeApplyButton are separate objects.
        /// </summary>
        public GameObject         ApplyButton;
        public GameObject         DeApplyButton;
        #region LifecycleMethod

        //Awake after prefab is instantiate
        void Awake ()
        {
            //bind code update
            SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
        }
        #endregion


    }
