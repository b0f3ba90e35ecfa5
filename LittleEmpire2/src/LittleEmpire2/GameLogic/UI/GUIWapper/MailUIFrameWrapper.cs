using System;
using LittleEmpire2.GameLogic.Controller;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using rpc;
using view;
using LittleEmpire2.GameLogic.UI.LogicFrame;
using LittleEmpire2.GameLogic.UI.GUIWapper;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.UnityEx;

namespace LittleEmpire2.GameLogic.UI.GUIWapper
{
    /// <summary>
    /// Mail inbox frame with system, player and battle-report tabs, unread badges, bulk removal and
    /// collecting all attachments.
    /// </summary>
    public class MailUIFrameWrapper : MonoBehaviour
    {
        /// <summary> 邮件Toggle和对应的显示Panel绑定的组号 </summary>
        private const int ToggleGroupID = 1;

        public static MailUIFrameWrapper ActiveWrapper { get; private set; }

        public UIToggle SysMailToggle;
        public UIToggle PlayerToggle;
        public UIToggle BattleToggle;
        public GameObject RemoveAllBtnObj;
        public UILabel SysMailCountLabel;
        public UILabel PlayerMailCountLabel;
        public UILabel BattleReportCountLabel;

        private Vector3 removeAllPos;

        private void Awake()
        {
            // The latest awakened instance becomes ActiveWrapper; OnDestroy only clears it if it
            // is still this one.
            ActiveWrapper = this;

            XDataMailUIFrameWrapper data = gameObject.GetComponent<XDataMailUIFrameWrapper>();
            if (data != null)
            {
                enabled = data.enabled;
                this.SysMailToggle = data.SysMailToggle;
                this.PlayerToggle = data.PlayerToggle;
                this.BattleToggle = data.BattleToggle;
                this.RemoveAllBtnObj = data.RemoveAllBtnObj;
                this.SysMailCountLabel = data.SysMailCountLabel;
                this.PlayerMailCountLabel = data.PlayerMailCountLabel;
                this.BattleReportCountLabel = data.BattleReportCountLabel;

                // Kept so the remove-all button can move back to its original spot when the system
                // tab is selected.
                this.removeAllPos = RemoveAllBtnObj.transform.localPosition;
            }
        }

        private void OnDestroy()
        {
            if (ActiveWrapper == this)
            {
                ActiveWrapper = null;
            }
        }

        private void Start()
        {
            this.RefreshMailCountLabels();
            EventDelegate.Add(this.SysMailToggle.onChange, () =>
            {
                // Opening a tab with unread mail hides its badge after one second.
                if (this.SysMailToggle.value && MailController.Instance.GetUnreadSysMailCount() > 0)
                {
                    this.ExecuteLater(() =>
                    {
                        this.SysMailCountLabel.gameObject.SetActive(false);
                    }, 1f);
                }
            });

            EventDelegate.Add(this.PlayerToggle.onChange, () =>
            {
                if (this.PlayerToggle.value && MailController.Instance.GetUnreadPlayerMailCount() > 0)
                {
                    this.ExecuteLater(() =>
                    {
                        this.PlayerMailCountLabel.gameObject.SetActive(false);
                    }, 1f);
                }
            });

            EventDelegate.Add(this.BattleToggle.onChange, () =>
            {
                if (this.BattleToggle.value && MailController.Instance.GetUnreadBattleReportCount() > 0)
                {
                    this.ExecuteLater(() =>
                    {
                        this.BattleReportCountLabel.gameObject.SetActive(false);

                        // Every unread attack and defense report is marked read in one request; no
                        // request goes out when none remain.
                        var reports = new List<Storage.Data.Mail.v0.ReportItem>();
                        reports.AddRange(MailController.Instance.AttackReportItems);
                        reports.AddRange(MailController.Instance.DefenseReportItems);

                        var allReports = reports.ToList().FindAll(e => { return !e.IsRead; });

                        if (allReports.Count != 0)
                        {
                            List<long> sendlist = new List<long>();
                            allReports.ForEach(item =>
                            {
                                sendlist.Add(item.ID);
                            });
                            HttpMailSender.SendMarkAsReadRequest(sendlist);
                        }
                        
                    }, 1f);
                }
            });
        }

        private void OnEnable()
        {
            // Subscribed only while enabled, so badge counts refresh on mail changes without
            // leaking the handler.
            MailController.Instance.Changed += this.OnMailChange;
        }

        private void OnDisable()
        {
            MailController.Instance.Changed -= this.OnMailChange;
        }

        private void OnMailChange(object sender, EventArgs args)
        {
            this.RefreshMailCountLabels();
        }

        private void RefreshMailCountLabels()
        {
            this.SetLabelCount(this.SysMailCountLabel, MailController.Instance.GetUnreadSysMailCount());
            this.SetLabelCount(this.PlayerMailCountLabel, MailController.Instance.GetUnreadPlayerMailCount());
            this.SetLabelCount(this.BattleReportCountLabel, MailController.Instance.GetUnreadBattleReportCount());
        }

        /// <summary>
        /// A zero or negative count hides the badge instead of showing it.
        /// </summary>
        private void SetLabelCount(UILabel label, int count)
        {
            if (count > 0)
            {
                label.gameObject.SetActive(true);
                label.text = count.ToString();
            }
            else
            {
                label.gameObject.SetActive(false);
            }
        }
        

        #region Unity Gameobject Events

        public void OnRemoveAllBtn()
        {
            // The toggle group decides which mailbox is cleared.
            var activeToggle = UIToggle.GetActiveToggle(MailUIFrameWrapper.ToggleGroupID);
            if (activeToggle == this.SysMailToggle)
            {
                this.OnRemoveSysMails();
            }
            else if (activeToggle == this.PlayerToggle)
            {
                this.OnRemovePlayerMails();
            }
            else if (activeToggle == this.BattleToggle)
            {
                this.OnRemoveBattleReports();
            }
        }

        public void OnObtainAll()
        {
            // Rewards are collected before the request so they can be shown once the server
            // confirms.
            var systemMailItemsHasAttachment = MailController.Instance.SystemMailItems.FindAll(e => e.HasAttachment);
            var systemMailItemsID = systemMailItemsHasAttachment.Select(e => e.ID).ToList();

            var rewards = new List<PBViewReward>();
            systemMailItemsHasAttachment.ForEach(att =>
            {
                rewards.AddRange(att.Attachments.Select(e => { return e.ToViewReward(); }));
            });

            if (systemMailItemsID.Count > 0)
            {
                HttpMailSender.SendObtainAllAttachmentRequest(systemMailItemsID, respMsg =>
                {
                    // A null response is treated as failure: the frame stays open and no rewards
                    // are shown.
                    if (respMsg != null)
                    {
                        App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.MailUIFrame, false);

                        MailController.Instance.TriggerChangeEvent();

                        var rewardFrame = (ReceiveRewardFrame)App.Game.GUIFrameMgr.GetFrame((int)GUIFrameID.ReceiveRewardFrame);
                        rewardFrame.Rewards = rewards;
                        App.Game.GUIFrameMgr.Active((int)GUIFrameID.ReceiveRewardFrame);
                        App.SoundMgr.Play(Base.Sound.AudioResources.reward);
                    }
                });
            }
            else
            {
                // Shown when no system mail has an attachment.
                UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_646"));
            }
        }

        public void OnToggleChange()
        {
            var selectedToggle = UIToggle.GetActiveToggle(MailUIFrameWrapper.ToggleGroupID);
            if (selectedToggle == this.SysMailToggle)
            {
                this.RemoveAllBtnObj.transform.localPosition = this.removeAllPos;
            }
            else if (selectedToggle == this.PlayerToggle || selectedToggle == this.BattleToggle)
            {
                // The button is centred horizontally on the player and battle tabs but keeps its
                // height.
                this.RemoveAllBtnObj.transform.localPosition =
                    new Vector3(0, this.removeAllPos.y, 0);
            }
        }

        #endregion


        #region Mail processing

        private void OnRemoveSysMails()
        {
            var removeItemIDs = MailController.Instance.SystemMailItems.FindAll(e =>
            {
                // System mail with an uncollected attachment is never removed here.
                return !e.IsRemovedFromSourceFolder && !e.HasAttachment;
            }).Select(e => { return e.ID; }).ToList();

            this.RemoveItems(removeItemIDs);
        }

        private void OnRemovePlayerMails()
        {
            var removeItemIDs = MailController.Instance.PlayerMailItems.FindAll(e =>
            {
                return !e.IsRemovedFromSourceFolder;
            }).Select(e => { return e.ID; }).ToList();

            this.RemoveItems(removeItemIDs);
        }

        private void OnRemoveBattleReports()
        {
            var removeItemIDs = MailController.Instance.DefenseReportItems.FindAll(e =>
            {
                return !e.IsRemovedFromSourceFolder;
            }).Select(e => { return e.ID; }).ToList();
            removeItemIDs.AddRange(MailController.Instance.AttackReportItems.FindAll(e =>
            {
                return !e.IsRemovedFromSourceFolder;
            }).Select(e => { return e.ID; }));

            this.RemoveItems(removeItemIDs);
        }

        #endregion


        /// <summary> 显示移除选中邮件的提示框，并将删除选中邮件的请求发送出去 </summary>
        private void RemoveItems(List<long> removeList)
        {
            if (removeList.Count == 0)
            {
                UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_671"));
            }
            else
            {
                CommonDialogFrame.Instance.NormalShow = true;
                App.Game.GUIFrameMgr.Active((int)GUIFrameID.CommonDialogFrame);

                CommonDialogFrame.Instance.ShowText = MultilanguageMgr.GetMutiText("text_508");
                CommonDialogFrame.Instance.BtnLabel3 = MultilanguageMgr.GetMutiText("text_13");
                // Adds another handler to the shared dialog each time this runs.
                CommonDialogFrame.Instance.OnDialogConfirm += (confirm) =>
                {
                    if (confirm)
                    {
                        HttpMailSender.SendMailDeleteRequest(removeList, msg =>
                        {
                            if (msg != null)
                            {
                                MailController.Instance.TriggerChangeEvent();
                            }
                        });
                    }
                };
            }
        }
    }
}
