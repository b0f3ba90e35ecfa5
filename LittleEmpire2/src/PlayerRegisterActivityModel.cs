/*
 * Drives one row of the account-binding activity, where the row type picks the title, the input
 * rules and which request a submit sends. Refresh reads the row's reward status from the user data
 * system's mobile bundle, then shows the confirm button, the claim button, the done label or the
 * countdown. Typing is filtered in the change handler registered in Start, and Update drops the
 * focus effect once the input loses selection. A submit runs through OnInputCtlSubmit and
 * OnVerifying, which end by asking PlayerRegisterActivityFrame to Refresh, AddAndRefresh or
 * RemoveAndRefresh. The countdown coroutine is shared state: LaunchCountDown, CleanCountDown and
 * the verify callbacks all stop it through StopAllCoroutines.
 */
using LittleEmpire2;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.LogicFrame;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2.Base.Sound;
using rpc;
using UnityEngine;
using userconfigs;


    /// <summary>
    /// One binding row (name, QQ, mail, phone or SMS code). It shows confirm, claim, done or
    /// countdown depending on the server's reward status.
    /// </summary>
    public class PlayerRegisterActivityModel : MonoBehaviour
    {
        /// <summary>
        /// These references are filled by Awake from the XData companion. Each status block in
        /// Refresh guards on only one of them, then switches BtnConfirm, BtnReward, LabStatus,
        /// LabCountDown and TableBtnCtl directly, so a row needs all of them set.
        /// </summary>
        public UILabel LabTitle;
        public UILabel LabCountDown;
        public UIInput InputCtl;
        /// <summary>
        /// The first change event turns this on, and CleanInputCtl or CleanInputFocusEffect turns
        /// it off. Its active state is what lets CleanInputCtl wipe the text.
        /// </summary>
        public GameObject OnInputEffect;
        /// <summary>
        /// Reposition is called after each group of visibility changes, so the table lays out only
        /// the buttons and labels left active.
        /// </summary>
        public UITable TableBtnCtl;
        public UIButton BtnConfirm;
        public UIButton BtnReward;
        public UIButton BtnVerify;
        public UILabel LabStatus;

        /// <summary>
        /// This is written only through the RegisterType setter, so every change of type goes
        /// through Refresh.
        /// </summary>
        private PlayerRegisterType registerType;
        /// <summary>
        /// Setting the type redraws at once, so set RuleConf before RegisterType.
        /// </summary>
        public PlayerRegisterType RegisterType
        {
            get { return registerType; }
            set
            {
                registerType = value;
                Refresh();
            }
        }

        /// <summary>
        /// Holds a RepayCommon code. Refresh compares it with InCompleate, GetReward,
        /// CompleteAndGetReward and VerifyStatus to pick the visible control.
        /// </summary>
        public int RewardStatus { get; set; }
        /// <summary>
        /// The reward and submit handlers read this when they run, not when Refresh assigns them.
        /// It supplies the activityId and id for both activity reward requests.
        /// </summary>
        public PBActivityRuleConf RuleConf { get; set; }

        /// <summary>
        /// Without the companion component, the values assigned in the Inspector stay in place and
        /// enabled is left unchanged.
        /// </summary>
        private void Awake()
        {
            XDataPlayerRegisterActivityModel _component;
            _component = base.GetComponent<XDataPlayerRegisterActivityModel>();
            if (_component != null)
            {
                this.enabled = _component.enabled;
                this.LabTitle = _component.LabTitle;
                this.LabCountDown = _component.LabCountDown;
                this.InputCtl = _component.InputCtl;
                this.OnInputEffect = _component.OnInputEffect;
                this.TableBtnCtl = _component.TableBtnCtl;
                this.BtnConfirm = _component.BtnConfirm;
                this.BtnReward = _component.BtnReward;
                this.BtnVerify = _component.BtnVerify;
                this.LabStatus = _component.LabStatus;
            }
        }

        /// <summary>
        /// Start runs once per component, so the change listener is added once even though Refresh
        /// runs many times.
        /// </summary>
        private void Start()
        {
            if (InputCtl != null)
            {
                // Input that fails the type's format check is wiped on each change, not trimmed.
                // Mail and Mobile are checked only on submit.
                EventDelegate.Add(InputCtl.onChange, () =>
                {
                    // The first keystroke turns the effect on, which arms CleanInputCtl for the
                    // checks below.
                    if (!OnInputEffect.activeSelf)
                    {
                        OnInputEffect.SetActive(true);
                    }

                    // The type is read when each change fires, so a later RegisterType assignment
                    // switches the rule without adding another listener.
                    switch (RegisterType)
                    {
                        case PlayerRegisterType.Name:
                            // A name is kept if it passes IsChineseCharacter or
                            // IsIntegerAndEnglishCharacter; a value that fails both is wiped.
                            if (!InputCtl.value.IsChineseCharacter() && !InputCtl.value.IsIntegerAndEnglishCharacter())
                            {
                                CleanInputCtl();
                            }

                            break;
                        case PlayerRegisterType.QQ:
                            // QQ input must pass IsInteger, and the SMS-code row below must pass
                            // IsNumber; anything else is cleared while the effect is on.
                            if (InputCtl.value.IsInteger() == false)
                            {
                                CleanInputCtl();
                            }

                            break;
                        case PlayerRegisterType.Verify:
                            if (InputCtl.value.IsNumber() == false)
                            {
                                CleanInputCtl();
                            }

                            break;
                    }
                });
            }
        }

        /// <summary>
        /// The check runs on frames 30, 60, 90 and so on, which is about twice a second at 60 fps.
        /// </summary>
        private void Update()
        {
            // Checks focus every 30 frames to drop the focus effect after the input loses
            // selection.
            if (Time.frameCount % 30 == 0 && InputCtl != null && !InputCtl.isSelected)
            {
                CleanInputFocusEffect();
            }
        }

        /// <summary>
        /// Refresh works in four stages: status, title, input setup, then the visible control. Each
        /// stage switches on RegisterType again.
        /// </summary>
        public void Refresh()
        {
            DataSysUser dataSysUser = LittleEmpire2.App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;
            // When the MOBILE_BUND configuration is missing, input setup and the confirm block are
            // skipped. The claim, done and countdown blocks still run, because they do not check
            // it.
            PBActivityConf activityConf = dataSysUser.GetActivityConf((int)PBActivityType.MOBILE_BUND);
            Debug.Log("---> RegisterType: " + RegisterType);
            // Without bundle data, RewardStatus keeps its previous value.
            if (dataSysUser.ViewUserMobileBundle != null)
            {
                // A RegisterType with no case here also leaves RewardStatus unchanged.
                switch (RegisterType)
                {
                    case PlayerRegisterType.Name:
                         RewardStatus = dataSysUser.ViewUserMobileBundle.nameStatus;                      
                        break;
                    case PlayerRegisterType.QQ:
                        RewardStatus = dataSysUser.ViewUserMobileBundle.qqStatus;
                        break;
                    case PlayerRegisterType.Mail:
                        RewardStatus = dataSysUser.ViewUserMobileBundle.emaileStatus;
                        break;
                    case PlayerRegisterType.Mobile:
                        RewardStatus = dataSysUser.ViewUserMobileBundle.phoneStatus;
                        break;
                    case PlayerRegisterType.Verify:
                        // The SMS-code row always starts as incomplete, so its confirm button
                        // shows.
                        RewardStatus = 0;
                        break;
                }
            }

            Debug.Log("---> RewardStatus: " + RewardStatus);
            // Each type maps to one localized title key; with no LabTitle, the title stage is
            // skipped.
            if (LabTitle != null)
            {
                switch (RegisterType)
                {
                    case PlayerRegisterType.Name:
                        LabTitle.text =  MultilanguageMgr.GetMutiText("text_2284");
                        break;
                    case PlayerRegisterType.QQ:
                        LabTitle.text =  MultilanguageMgr.GetMutiText("text_2285");
                        break;
                    case PlayerRegisterType.Mail:
                        LabTitle.text =  MultilanguageMgr.GetMutiText("text_2286");
                        break;
                    case PlayerRegisterType.Mobile:
                        LabTitle.text =  MultilanguageMgr.GetMutiText("text_2287");
                        break;
                    case PlayerRegisterType.Verify:
                        LabTitle.text =  MultilanguageMgr.GetMutiText("text_2288");
                        break;
                }
            }

            // Name, QQ and Mail only lock the input once bound. Mobile and Verify also set
            // Alphanumeric validation on every refresh.
            if (InputCtl != null && activityConf != null)
            {
                switch (RegisterType)
                {
                    case PlayerRegisterType.Name:
                        // Once bound, the stored value is shown and editing is locked.
                        if (RewardStatus == (int) RepayCommon.CompleteAndGetReward ||
                            RewardStatus == (int) RepayCommon.GetReward)
                        {
                            // InputCtl.enabled is set to false in this class and never back to
                            // true, so a locked row stays locked across refreshes.
                            InputCtl.value = dataSysUser.ViewUserMobileBundle.trueName;
                            InputCtl.enabled = false;
                        }

                        break;
                    case PlayerRegisterType.QQ:
                        if (RewardStatus == (int) RepayCommon.CompleteAndGetReward ||
                            RewardStatus == (int) RepayCommon.GetReward)
                        {
                            InputCtl.value = dataSysUser.ViewUserMobileBundle.qq;
                            InputCtl.enabled = false;
                        }

                        break;
                    case PlayerRegisterType.Mail:
                        if (RewardStatus == (int) RepayCommon.CompleteAndGetReward ||
                            RewardStatus == (int) RepayCommon.GetReward)
                        {
                            InputCtl.value = dataSysUser.ViewUserMobileBundle.email;
                            InputCtl.enabled = false;
                        }

                        break;
                    case PlayerRegisterType.Mobile:
                        // The phone row takes alphanumeric input here, and the full IsPhoneNumber
                        // check happens only on submit.
                        InputCtl.validation = UIInput.Validation.Alphanumeric;
                        if (RewardStatus == (int) RepayCommon.CompleteAndGetReward ||
                            RewardStatus == (int) RepayCommon.GetReward)
                        {
                            InputCtl.value = dataSysUser.ViewUserMobileBundle.phone;
                            InputCtl.enabled = false;
                            
                        }
                        else if (!string.IsNullOrEmpty(dataSysUser.ViewUserMobileBundle.phone) &&
                                 dataSysUser.ViewUserMobileBundle.phone.IsPhoneNumber() &&
                                 RewardStatus == (int) RepayCommon.InCompleate)
                        {
                        }

                        break;
                    case PlayerRegisterType.Verify:
                        InputCtl.validation = UIInput.Validation.Alphanumeric;
                        break;
                }
            }

            // At most one of the following four blocks should run for a given status; each sets
            // all the visibility itself.
            if (BtnConfirm != null && activityConf != null && RewardStatus == (int) RepayCommon.InCompleate)
            {
                // This is the unbound state: only confirm is shown.
                BtnConfirm.gameObject.SetActive(true);
                BtnReward.gameObject.SetActive(false);
                LabStatus.gameObject.SetActive(false);
                LabCountDown.gameObject.SetActive(false);

                TableBtnCtl.Reposition();
                if (RegisterType == PlayerRegisterType.Mobile)
                {
                    // Only the phone row relabels confirm; the other types keep the prefab's label
                    // text.
                    BtnConfirm.GetComponentInChildren<UILabel>().text = MultilanguageMgr.GetMutiText("text_2290");
                }

                // Handlers are assigned, not added, so repeated refreshes don't stack clicks.
                UIEventListener.Get(BtnConfirm.gameObject).onClick = go =>
                {
                    // The handler reads InputCtl.value on click, so it submits the current text,
                    // not the text at refresh time.
                    OnInputCtlSubmit(InputCtl.value);
                };
            }

            // Unlike the confirm block, this one does not need activityConf.
            if (BtnReward != null && RewardStatus == (int) RepayCommon.GetReward)
            {
                BtnConfirm.gameObject.SetActive(false);
                LabStatus.gameObject.SetActive(false);
                LabCountDown.gameObject.SetActive(false);
                BtnReward.gameObject.SetActive(true);

                UIEventListener.Get(BtnReward.gameObject).onClick = go =>
                {
                    ActivityParams ap = new ActivityParams();
                    // valueInt REWARD marks a claim. A binding submit sends the same kind of
                    // request with valueInt 0.
                    ap.valueInt = (int)RewardIndex.REWARD;
                    HttpShopSender.SendGetActivityRewardRequest(ap, RuleConf.activityId,(int)RuleConf.id,
                        (msgReq, msgRsp) =>
                        {
                            // On an unsuccessful response nothing is shown and the row keeps its
                            // claim button.
                            if (msgRsp.getActivityReward.commonResponse.success)
                            {
                                // Rewards is assigned before Active, so the frame already has the
                                // reward list when it opens.
                                ReceiveRewardFrame _wapper =
                                    (ReceiveRewardFrame) LittleEmpire2.App.Game.GUIFrameMgr.GetFrame((int) GUIFrameID.ReceiveRewardFrame);
                                _wapper.Rewards = msgRsp.getActivityReward.response.reward;
                                LittleEmpire2.App.Game.GUIFrameMgr.Active((int) GUIFrameID.ReceiveRewardFrame);
                                LittleEmpire2.App.SoundMgr.Play(AudioResources.reward);
                                //更新界面
                                PlayerRegisterActivityFrame.Instance.CallWapperFunction("Refresh", null);
                            }
                        });
                };

                TableBtnCtl.Reposition();
            }

            // This is the bound-and-claimed state: only the status label shows.
            if (LabStatus != null && RewardStatus == (int) RepayCommon.CompleteAndGetReward)
            {
                BtnConfirm.gameObject.SetActive(false);
                BtnReward.gameObject.SetActive(false);
                LabStatus.gameObject.SetActive(true);
                LabCountDown.gameObject.SetActive(false);

                TableBtnCtl.Reposition();
            }

            // The countdown only applies to the phone row once the code is sent.
            if (LabCountDown != null && RewardStatus == (int) RepayCommon.VerifyStatus &&
                RegisterType == PlayerRegisterType.Mobile)
            {
                // This block is reached after the frame rebuilds with the phone status at
                // VerifyStatus. It restarts the timer, so each refresh in that state counts from
                // 60 again.
                BtnConfirm.gameObject.SetActive(false);
                BtnReward.gameObject.SetActive(false);
                LabStatus.gameObject.SetActive(false);
                LaunchCountDown();
                LabCountDown.gameObject.SetActive(true);

                TableBtnCtl.Reposition();
            }
        }

        /// <summary>
        /// Stops any earlier countdown first; otherwise two timers would write the label. It counts
        /// down 60 steps of 1 second, and at 0 it restores confirm and asks the frame to rebuild.
        /// </summary>
        private void LaunchCountDown()
        {
            // StopAllCoroutines also ends any other coroutine on this object.
            StopAllCoroutines();
            // The callback gets the remaining count. At count 0, CleanCountDown stops the timer's
            // own coroutine and puts confirm back before the frame rebuilds.
            StartCoroutine(UITimer.StartCountDown(1f, 60, count =>
            {
                LabCountDown.text = string.Format(MultilanguageMgr.GetMutiText("text_2291"), count);
                if (count == 0)
                {
                    CleanCountDown();
                    PlayerRegisterActivityFrame.Instance.CallWapperFunction("RemoveAndRefresh", null);
                }
            }));
        }

        /// <summary>
        /// Validates by type, then sends the binding request, or the SMS code for Verify. Only Mail
        /// and Mobile get a format check here.
        /// </summary>
        private void OnInputCtlSubmit(string input)
        {
            // Only the Mail and Mobile cases can clear pass; every other type submits without a
            // format check.
            var pass = true;
            ActivityParams ap = new ActivityParams();
            // valueInt 0 marks a binding submit, unlike the REWARD value sent by the claim button.
            ap.valueInt = 0;
            ap.valueString = input;

            DataSysUser dataSysUser = LittleEmpire2.App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;
            switch (RegisterType)
            {
                case PlayerRegisterType.Mail:
                    if (InputCtl.value.IsEmail() == false)
                    {
                        // If the focus effect has already been dropped, CleanInputCtl leaves the
                        // text. In that case a bad address stays in the box while the text_201
                        // toast still appears.
                        CleanInputCtl();
                        pass = false;
                    }
                    break;
                case PlayerRegisterType.Mobile:
                    // A valid number on an unbound row switches to the countdown at once. A number
                    // on a row in any other status is submitted without that UI change.
                    if (InputCtl.value.IsPhoneNumber() == false)
                    {
                        CleanInputCtl();
                        pass = false;
                    }
                    else
                    {
                        // The countdown starts before the server answers; a failure response stops
                        // it in OnVerifying.
                        if (RewardStatus == (int)RepayCommon.InCompleate)
                        {
                            //确定之后啥都不做，更新界面
                            BtnConfirm.gameObject.SetActive(false);
                            BtnReward.gameObject.SetActive(false);
                            LabStatus.gameObject.SetActive(false);
                            LaunchCountDown();
                            LabCountDown.gameObject.SetActive(true);

                            TableBtnCtl.Reposition();


                        }
                    }
                    break;
            }

            // For Mobile the request is sent with the countdown already running, so
            // OnVerifying(false) has to undo it.
            if (pass)
            {
                // Verify submits the code by its own message; every other type goes through the
                // activity reward request with valueInt 0.
                if (RegisterType != PlayerRegisterType.Verify)
                {
                    // The success callback leads to OnVerifying(true) and the failure callback to
                    // OnVerifying(false); neither inspects the response here.
                    HttpShopSender.SendGetActivityRewardRequestEx(ap, RuleConf.activityId,(int)RuleConf.id, (msgReq, msgRsp) =>
                    {
                        OnVerifying(true);

                    }, (req, rsp) =>
                    {
                        OnVerifying(false);
                    });
                }
                else
                {
                    // The SMS-code row sends the raw input as the code. Both callbacks rebuild the
                    // frame through RemoveAndRefresh.
                    HttpActivitySender.SendVerifyUserPhoneCodeMessage(InputCtl.value, (msgReq, msgRsp) =>
                    {
                        PlayerRegisterActivityFrame.Instance.CallWapperFunction("RemoveAndRefresh", null);
                        UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_2369"), 0);
                        // Ends the countdown whether the code is accepted or rejected.
                        StopAllCoroutines();
                    }, (req, rsp) =>
                    {
                        PlayerRegisterActivityFrame.Instance.CallWapperFunction("RemoveAndRefresh", null);
                        StopAllCoroutines();
                    });
                }
            }
            else
            {
                // Every failed format check ends with this one generic toast, whatever the type.
                UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_201"), 0);
            }
        }

        /// <summary>
        /// For the phone row, success adds the code row; failure puts the confirm button back.
        /// </summary>
        private void OnVerifying(bool success)
        {
            // Only the phone row needs special handling, because only it started a countdown
            // before the reply.
            if (RegisterType == PlayerRegisterType.Mobile)
            {
                if (success)
                {
                    //成功之后进入倒计时
                    PlayerRegisterActivityFrame.Instance.CallWapperFunction("AddAndRefresh", null);
                }
                else
                {
                    CleanCountDown();
                }
            }
            else
            {
                // For the other types, success and failure both rebuild the frame, so the new
                // server status decides what shows.
                PlayerRegisterActivityFrame.Instance.CallWapperFunction("Refresh", null);
            }
        }

        /// <summary>
        /// Clears only while the input effect is on, so the effect doubles as the "user is typing"
        /// flag.
        /// </summary>
        private void CleanInputCtl()
        {
            // Both the reference checks and the active effect are required. A row with no
            // OnInputEffect can never be wiped by this method.
            if (InputCtl != null && OnInputEffect != null && OnInputEffect.activeSelf)
            {
                OnInputEffect.SetActive(false);
                InputCtl.value = string.Empty;
            }
        }

        /// <summary>
        /// This has the same guard as CleanInputCtl but keeps the text, so losing focus hides the
        /// effect without erasing input.
        /// </summary>
        private void CleanInputFocusEffect()
        {
            if (InputCtl != null && OnInputEffect != null && OnInputEffect.activeSelf)
            {
                OnInputEffect.SetActive(false);
            }
        }

        /// <summary>
        /// This restores the unbound layout directly and leaves RewardStatus as it was. The next
        /// Refresh may therefore show a different control again.
        /// </summary>
        private void CleanCountDown()
        {
            StopAllCoroutines();
            BtnConfirm.gameObject.SetActive(true);
            BtnReward.gameObject.SetActive(false);
            LabStatus.gameObject.SetActive(false);
            LabCountDown.gameObject.SetActive(false);
        }
    }
