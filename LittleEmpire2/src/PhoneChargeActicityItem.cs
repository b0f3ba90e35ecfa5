/*
 * Fills one row of a phone-charge activity list and handles its button. Init takes a row key from
 * 1 to 4, a title and description in quoted form, a target value, a state code and an optional
 * progress entry. From these it writes the labels and either picks the button caption or hides the
 * button. The key and state are stored so that OnClickFuncButton can later send the completion
 * request or start the row's own action. Awake first copies the UI references from a sibling
 * XDataPhoneChargeActicityItem, so Init must run after it.
 */
using System;
using UnityEngine;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.Utils;
using view;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2;
using userconfigs;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.Base.Sound;
using rpc;


    public class PhoneChargeActicityItem : MonoBehaviour
    {
        /// <summary>
        /// Init and OnClickFuncButton compare the raw int state against these members through
        /// casts. Codes 5 to 9 have no member, so such a state matches no branch and the button
        /// keeps its prefab caption.
        /// </summary>
        public enum PhoneChargeActivityState
        {
            IsActive=0,                 //可以激活
            CompleteaWithNoCharge=1,    //可以领取，已为玩家充值
            UnOpen=2,                   //对玩家不可见的活动（VIP限制等）
            DoneInOtherServer=3,        //次服务器其他角色玩家胜利
            Fail=4,                     //条件不满足
            AlreadyTakeCharge=10,       //玩家已经领取了充值 
        }


        public GameObject FunButton;
        public UILabel ButtonText;
        public UILabel Title;
        public UILabel FirstDesc;
        public UILabel SecondDesc;
        /// <summary>
        /// Selects which of the four row layouts and click actions apply; any other key leaves both
        /// description labels untouched.
        /// </summary>
        int activityIndex;
        int currentValue;
        int currentValue2;
        string failData;
        int maxValue;
        view.PBViewUserActivity.PBUserExtendData.PBUserActivityEntry entryData;
        int state;
        string title;
        string desc;
        string actiCode;

        /// <summary>
        /// Returns the text between the first colon and the last double quote, and needs the
        /// opening quote to follow the colon directly. Example: name:"Hello" leaves "Hello", whose
        /// last quote is at index 6, so Substring(1, 5) yields Hello. With no colon the whole
        /// string is used; with no quote the length goes negative and Substring throws.
        /// </summary>
        public string ParseString(string ss)
        {
            string con = ss.Substring(ss.IndexOf(':')+1);
            con = con.Substring(1, con.LastIndexOf('"')-1);
            return con;

        }

        public void Init(int key, int max,string titl,string des, int st, view.PBViewUserActivity.PBUserExtendData.PBUserActivityEntry activityEntry)
        {
            activityIndex = key;
            title = ParseString(titl);
            desc = ParseString(des);
            maxValue = max;
            state = st;
            entryData = activityEntry;
            LittleEmpire2.GameLogic.DataSystem.DataSysUser dataSysUser = LittleEmpire2.App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as LittleEmpire2.GameLogic.DataSystem.DataSysUser;
            Title.text = title;
            // The claim caption is set here for every key; the key branches below override the
            // caption only in the IsActive state.
            if(st == (int)PhoneChargeActivityState.CompleteaWithNoCharge)
            {
                ButtonText.text = LittleEmpire2.MultilanguageMgr.GetMutiText("text_1485");
            }
            else if (st == (int)PhoneChargeActivityState.AlreadyTakeCharge || st == (int)PhoneChargeActivityState.DoneInOtherServer || st == (int)PhoneChargeActivityState.Fail)
            {
                FunButton.SetActive(false);
            }


            if (key == 1)
            {
                // Progress shows the stored level plus one, e.g. level 9 against max 20 reads 10 /
                // 20.
                currentValue = (int)dataSysUser.ViewUser.level;
                FirstDesc.text = LittleEmpire2.MultilanguageMgr.GetMutiText("text_1481") + (currentValue+ 1).ToString() + " / " + max.ToString();
                SecondDesc.text = desc;
                // The level row has no click action while in progress, so its button is hidden as
                // well.
                if (st== (int)PhoneChargeActivityState.IsActive)
                {
                    FunButton.SetActive(false);
                }
            }
           else if (key == 2)
            {
                // Without an entry the counters keep their earlier or default zero values. With
                // one, valueIntArray must hold at least two numbers, and only the second is
                // displayed.
                if (entryData != null)
                {
                    actiCode = entryData.valueString;
                    currentValue = entryData.valueIntArray[0];
                    currentValue2 = entryData.valueIntArray[1];

                }
                FirstDesc.text = LittleEmpire2.MultilanguageMgr.GetMutiText("text_1481") + currentValue2 + " / " + max.ToString();
                SecondDesc.text = desc;
                if (st == (int)PhoneChargeActivityState.IsActive)
                {
                    ButtonText.text = LittleEmpire2.MultilanguageMgr.GetMutiText("text_1504");
                }
                
            }
           else if (key == 3)
                {
                    if (entryData != null)
                    {
                        currentValue = entryData.valueInt;
                        failData = entryData.valueString;
                    }
                    // For a failed row failData must hold at least two comma-separated parts. The
                    // first two fill the text_1503 template, which is appended in parentheses;
                    // e.g. "a,b" supplies a and b.
                    string s = LittleEmpire2.MultilanguageMgr.GetMutiText("text_1481") + currentValue + " / " + max.ToString();
                    if(st == (int)PhoneChargeActivityState.Fail)
                    {
                        string[] ko = failData.Split(',');
                        s += ("   (" +string.Format(LittleEmpire2.MultilanguageMgr.GetMutiText("text_1503"),ko[0], ko[1]) +")");
                    }
                    FirstDesc.text = s;
                    
                    SecondDesc.text = desc;
                    if (st == (int)PhoneChargeActivityState.IsActive)
                    {
                        ButtonText.text = LittleEmpire2.MultilanguageMgr.GetMutiText("text_1483");
                    }
                }
           else if (key == 4)
                {
                    // This layout moves desc into the first label and disables the second.
                    FirstDesc.text = desc;
                    SecondDesc.enabled = false;
                    if (st == (int)PhoneChargeActivityState.IsActive)
                    {
                        ButtonText.text = LittleEmpire2.MultilanguageMgr.GetMutiText("text_1484");
                    }
                }
        }

        /// <summary>
        /// Dispatches on the key and state stored by Init. For every key, CompleteaWithNoCharge
        /// sends the completion request with the key and the button. Only IsActive runs a
        /// key-specific action, and any other state does nothing.
        /// </summary>
        void OnClickFuncButton()
        {
           if(activityIndex == 1)  //等级提升activityIndex 1001
            {
                if (state == (int)PhoneChargeActivityState.IsActive)
                {

                }
                else if (state == (int)PhoneChargeActivityState.CompleteaWithNoCharge)
                {
                    HttpActivitySender.SendCompletePhoneChargeActivityMessage(activityIndex, FunButton);
                }
            }
           else if (activityIndex == 2) //推荐朋友玩游戏 activityIndex 1002
            {
                if (state == (int)PhoneChargeActivityState.IsActive)
                {
                    // The code is read fresh from the user data system, not from actiCode. The
                    // activity and an entry whose key parses to 2 must exist, because Find returns
                    // null and int.Parse throws on a non-numeric key.
                    DataSysUser sysUser = LittleEmpire2.App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;
                    PBViewUserActivity activity = sysUser.GetActivity((int)PBActivityType.PHONE_CHARGE_RECRUIT_FRIEND);
                    PBViewUserActivity.PBUserExtendData.PBUserActivityEntry entry = activity.data.entry.Find(e => int.Parse(e.key) == 2);
                    // An empty code means none has been issued yet, so one is requested. Otherwise
                    // the code is formatted into the text_1502 message and passed to LaunchWeiXin.
                    if(string.IsNullOrEmpty(entry.valueString))
                    {
                        HttpActivitySender.GetSelfActivationCode(activity.activityId);
                    }
                    else
                    {

                    ChannelDockingManager.Instance.LaunchWeiXin(string.Format(LittleEmpire2.MultilanguageMgr.GetMutiText("text_1502"), entry.valueString));

                    }
                    

               }
                else if (state == (int)PhoneChargeActivityState.CompleteaWithNoCharge)
                {
                    HttpActivitySender.SendCompletePhoneChargeActivityMessage(activityIndex, FunButton);
                }

            }
            else if(activityIndex == 3) //建造建筑 activityIndex 1003
            {
                if (state == (int)PhoneChargeActivityState.IsActive)
                {
                    LittleEmpire2.App.Game.GUIFrameMgr.Active((int)GUIFrameID.ActivityMobileFeeChargeFrame);
                }
                else if (state == (int)PhoneChargeActivityState.CompleteaWithNoCharge)
                {
                    HttpActivitySender.SendCompletePhoneChargeActivityMessage(activityIndex, FunButton);
                }

            }
            else if (activityIndex == 4) //充值 activityIndex 1004
            {
                if (state == (int)PhoneChargeActivityState.IsActive)
                {
                    LittleEmpire2.GameLogic.UI.Utils.UIUtils.ShowBuyDiamondFrame();
                }
                else if (state == (int)PhoneChargeActivityState.CompleteaWithNoCharge)
                {
                    HttpActivitySender.SendCompletePhoneChargeActivityMessage(activityIndex, FunButton);
                }

            }

        }

        /// <summary>
        /// Takes the enabled flag and all five UI references from a sibling
        /// XDataPhoneChargeActicityItem when one exists. Without it, the public fields keep what
        /// the inspector assigned.
        /// </summary>
        private void Awake()
        {
            XDataPhoneChargeActicityItem _component;
            _component = base.GetComponent<XDataPhoneChargeActicityItem>();
            if (_component != null)
            {
                this.enabled = _component.enabled;
                this.FunButton = _component.FunButton;
                this.ButtonText = _component.ButtonText;
                this.Title = _component.Title;
                this.FirstDesc = _component.FirstDesc;
                this.SecondDesc = _component.SecondDesc;
            }
        }
    }
