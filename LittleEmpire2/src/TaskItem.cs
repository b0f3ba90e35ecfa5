/*
 * Fills one task row from a TaskInfo and turns the row's buttons into GUI messages. Awake copies
 * widget references from an XDataTaskItem on the same object when one exists. InitTaskItemID
 * stores the TaskInfo and wires the link and Complete buttons, then branches on TaskType: 1 reads
 * a PBTaskConf, 2 reads a PBDailyTaskConf and applies per-gid overrides through ProcessSpecTask,
 * and -1 hides the row's children to show a default view. RefreshRewards is called from both
 * config branches and rebuilds the reward table from the same config the row was drawn with.
 */
using LittleEmpire2;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.Extension;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2.UnityEx;

using System;
using UnityEngine;

public class TaskItem : MonoBehaviour
{
    /// <summary>
    /// Task shown by this row. InitTaskItemID sets it, and clicks read it when they build a
    /// TaskDetailMsg or TaskLinkClkMsg, so a click always sends the most recently shown task.
    /// </summary>
    public TaskInfo Info;
    /// <summary>
    /// Its UILabel is fetched when the row is drawn rather than stored, so this object must carry a
    /// UILabel for both task types.
    /// </summary>
    public GameObject nameLabel;
    public UILabel Desc;
    public UISprite Icon;
    public ItemBackground MainItemBackground;
    public ItemFrame MainItemFrame;
    public GameObject BtnLink;
    public UITable TableRewards;
    /// <summary>
    /// Prefab cloned for reward entries at index 0 and 1. It needs a UIWidget with a UISprite and a
    /// UILabel among its children.
    /// </summary>
    public GameObject GoPrefabRewardA;
    /// <summary>
    /// Prefab cloned for reward entries from index 2 on. It needs XDataLotteryItem and LotteryItem
    /// components.
    /// </summary>
    public GameObject GoPrefabRewardB;
    public UILabel LabProgressDone;
    /// <summary>
    /// Gets the same "done/target" text as LabProgressDone, but this class never hides it, while
    /// LabProgressDone is turned off in several cases.
    /// </summary>
    public UILabel LabProgress;
    public GameObject Complete;
    public GameObject LinkEffect;
    public UISprite Back;
    public GameObject GoDefault;
    public UILabel SpDefaultTip;
    public UISprite SpNew;
    private void Awake()
    {
        // Copies each reference from an XDataTaskItem, including its enabled flag. Without that
        // component, the Inspector-assigned values are kept.
        XDataTaskItem tmpData = GetComponent<XDataTaskItem>();
        if (tmpData != null)
        {
            enabled = tmpData.enabled;
            nameLabel = tmpData.nameLabel;
            Desc = tmpData.Desc;
            Icon = tmpData.Icon;
            // Background and frame become the ItemBackground or ItemFrame on the referenced
            // object, added there when absent, so these fields are non-null whenever the data
            // component supplies the object.
            if (tmpData.MainItemBackground != null)
            {
                MainItemBackground = tmpData.MainItemBackground.gameObject.GetComponent<ItemBackground>();
                if (MainItemBackground == null)
                    MainItemBackground = tmpData.MainItemBackground.gameObject.AddComponent<ItemBackground>();
            }
            if (tmpData.MainItemFrame != null)
            {
                MainItemFrame = tmpData.MainItemFrame.gameObject.GetComponent<ItemFrame>();
                if (MainItemFrame == null)
                    MainItemFrame = tmpData.MainItemFrame.gameObject.AddComponent<ItemFrame>();
            }
            BtnLink = tmpData.BtnLink;
            TableRewards = tmpData.TableRewards;
            GoPrefabRewardA = tmpData.GoPrefabRewardA;
            GoPrefabRewardB = tmpData.GoPrefabRewardB;
            LabProgressDone = tmpData.LabProgressDone;
            LabProgress = tmpData.LabProgress;
            Complete = tmpData.Complete;
            LinkEffect = tmpData.LinkEffect;
			Back = tmpData.Back;
            GoDefault = tmpData.GoDefault;
            SpDefaultTip = tmpData.SpDefaultTip;
            SpNew = tmpData.SpNew;
        }
    }

    private void InitiateByData(object data)
    {
        // data must be a TaskInfo, since the explicit cast throws for any other type.
        TaskInfo tmpInfo = (TaskInfo)data;
        InitTaskItemID(tmpInfo);

    }

    /// <summary>
    /// Overrides the link button chosen from taskLink for certain daily task gids. For 72000039 the
    /// button shows only while the user's monthCardDays is 0 or less, and for 72000040 through
    /// 72000053 and for 72000055 it shows only at vipLevel 0. Other gids leave it as it was.
    /// </summary>
    private void ProcessSpecTask(config.PBDailyTaskConf conf)
    {
        if (conf.gid == 72000039)
        {
            DataSysUser tmpUserDataSys = App.Game.DataSysMgr.GetDataSys((int)DataSysType.User) as DataSysUser;
            if (tmpUserDataSys.ViewUser.monthCardDays > 0)
            {
                BtnLink.SetActive(false);
            }
            else
            {
                BtnLink.SetActive(true);
            }
        }
        if ((conf.gid >= 72000040 && conf.gid <= 72000053) ||
            conf.gid == 72000055)
        {
            DataSysUser tmpUserDataSys = App.Game.DataSysMgr.GetDataSys((int)DataSysType.User) as DataSysUser;
            if (tmpUserDataSys.ViewUser.vip.vipLevel == 0)
            {
                BtnLink.SetActive(true);
            }
            else
            {
                BtnLink.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Clicking the row itself sends the same TaskDetailMsg as the Complete button.
    /// </summary>
    private void OnClick()
    {
        TaskDetailMsg tmpMsg = new TaskDetailMsg("TaskDetailMsg");
        tmpMsg.Info = Info;
        App.Game.GUIFrameMgr.GUIMsgMgr.SendMsg(tmpMsg);
    }
    /// <summary>
    /// Must run before any click handler fires, because it sets Info. Link button visibility is
    /// decided in layers, each later step overriding the earlier ones: taskLink first, then
    /// ProcessSpecTask for daily tasks, then status 1 hides it.
    /// </summary>
    void InitTaskItemID(TaskInfo In)
    {
        Info = In;

        // The handlers are assigned with = rather than +=, so re-initialising a reused row
        // replaces them instead of stacking them.
        UIEventListener.Get(BtnLink).onClick = (delegate(GameObject go)
        {
            TaskLinkClkMsg tmpMsg = new TaskLinkClkMsg("TaskLinkClkMsg");
            tmpMsg.Info = Info;
            App.Game.GUIFrameMgr.GUIMsgMgr.SendMsg(tmpMsg);
        });
        UIEventListener.Get(Complete).onClick = (delegate(GameObject go)
        {
            TaskDetailMsg tmpMsg = new TaskDetailMsg("TaskDetailMsg");
            tmpMsg.Info = Info;
            App.Game.GUIFrameMgr.GUIMsgMgr.SendMsg(tmpMsg);
        });
        // Types 1, 2 and -1 are separate ifs. Any other TaskType only sets Info and the two
        // handlers.
        if (Info.TaskType == 1)
        {
            config.PBTaskConf tmpTaskConf = App.Game.ConfigureMgr.GetTaskConf(In.Task.taskGid);

            UILabel name = nameLabel.GetComponent<UILabel>();
            name.text = MultilanguageMgr.GetMutiText(tmpTaskConf.nameId);
            Desc.text = MultilanguageMgr.GetMutiText(tmpTaskConf.targetDescId);
            Icon.spriteName = tmpTaskConf.icon;
            if (tmpTaskConf.taskLink == 0)
            {
                BtnLink.SetActive(false);
            }
            else
            {
                BtnLink.SetActive(true);
            }

            // Progress shows only when both the task's finish data and the config's condition list
            // have an entry, and only the first entry of each is used.
            if (In.Task.finishDatas != null && In.Task.finishDatas.Count > 0 && tmpTaskConf.conditionList != null && tmpTaskConf.conditionList.Count > 0)
            {
                LabProgressDone.gameObject.SetActive(true);
                int tmpRealFinishCount = In.Task.finishDatas[0].finishCount;
                int tmpTargetCount = tmpTaskConf.conditionList[0].targetCount;
                // The finish count is clamped to the target, so 7 of 5 reads "5/5". conditionType
                // 12 is exempt from the clamp and hides LabProgressDone instead, leaving the text
                // only in LabProgress.
                if (tmpRealFinishCount > tmpTargetCount && In.Task.finishDatas[0].conditionType != 12)
                {
                    tmpRealFinishCount = tmpTargetCount;
                }
                LabProgressDone.text = tmpRealFinishCount.ToString() + "/" + tmpTargetCount.ToString();
                LabProgress.text = LabProgressDone.text;
                if (In.Task.finishDatas[0].conditionType == 12)
                {
                    LabProgressDone.gameObject.SetActive(false);
                }
            }
            else
            {
                LabProgressDone.gameObject.SetActive(false);
            }

            //未完成
            RefreshRewards(In);
            // Status 0 keeps the row white and hides Complete. Status 1 hides the link, shows
            // Complete and tints the background to about (1, 0.96, 0.8). Other status values
            // change none of these widgets.
            if (Info.Task.status == 0)
            {
                Complete.SetActive(false);
                Back.color = UnityEngine.Color.white;
                // LinkEffect is shown only for taskGid 71003028, and only while its status is 0.
                if (Info.Task.taskGid == 71003028)
                {
                    LinkEffect.SetActive(true);
                }
                else
                {
                    LinkEffect.SetActive(false);
                }
            }
            else if (Info.Task.status == 1)
            {
                BtnLink.SetActive(false);
                Complete.SetActive(true);
                Back.color = new UnityEngine.Color(255f / 255, 245f / 255, 203f / 255);
                LinkEffect.SetActive(false);
            }
        }
        if (Info.TaskType == 2)
        {
            config.PBDailyTaskConf tmpDailyTaskConf = App.Game.ConfigureMgr.GetDailyTaskConf(In.DailyTask.taskGid);
            UILabel name = nameLabel.GetComponent<UILabel>();
            name.text = MultilanguageMgr.GetMutiText(tmpDailyTaskConf.nameId);
            // The new-marker follows the daily task's isNew flag.
            SpNew.gameObject.SetActive(In.DailyTask.isNew);
            // These three description keys are templates with two placeholders. They are filled
            // with the local-time strings that UIUtils.GetLocalTimeViaHour returns for each
            // branch's pair of hours. Every other key is shown as plain localized text.
            if (tmpDailyTaskConf.targetDesc.CompareTo("task_300009") == 0)
            {
                //12点～14点
                Desc.text = string.Format(MultilanguageMgr.GetMutiText(tmpDailyTaskConf.targetDesc), UIUtils.GetLocalTimeViaHour(12), UIUtils.GetLocalTimeViaHour(14));
            }
            else if (tmpDailyTaskConf.targetDesc.CompareTo("task_300010") == 0)
            {
                //18点～20点
                Desc.text = string.Format(MultilanguageMgr.GetMutiText(tmpDailyTaskConf.targetDesc), UIUtils.GetLocalTimeViaHour(18), UIUtils.GetLocalTimeViaHour(20));
            }
            else if (tmpDailyTaskConf.targetDesc.CompareTo("task_300011") == 0)
            {
                //21点～24点
                Desc.text = string.Format(MultilanguageMgr.GetMutiText(tmpDailyTaskConf.targetDesc), UIUtils.GetLocalTimeViaHour(21), UIUtils.GetLocalTimeViaHour(24));
            }
            else
            {
                Desc.text = MultilanguageMgr.GetMutiText(tmpDailyTaskConf.targetDesc);
            }
            Icon.spriteName = tmpDailyTaskConf.taskIcon;
            // This choice is only a default: ProcessSpecTask, called right after, may override it
            // for certain gids, and status 1 hides the button regardless.
            if (tmpDailyTaskConf.taskLink == 0)
            {
                BtnLink.SetActive(false);
            }
            else
            {
                BtnLink.SetActive(true);
            }

            //特殊处理
            ProcessSpecTask(tmpDailyTaskConf);

            // Unlike the type-1 path, the count is always clamped, so 3 of 1 reads "1/1".
            if (tmpDailyTaskConf.condition != null)
            {
                int tmpRealFinishCount = In.DailyTask.finishCount;
                int tmpTargetCount = tmpDailyTaskConf.condition.targetCount;
                if (tmpRealFinishCount > tmpTargetCount)
                {
                    tmpRealFinishCount = tmpTargetCount;
                }
                LabProgressDone.gameObject.SetActive(true);
                LabProgressDone.text = tmpRealFinishCount.ToString() + "/" + tmpTargetCount.ToString();
                LabProgress.text = LabProgressDone.text;
            }
            else
            {
                LabProgressDone.gameObject.SetActive(false);
            }

            //未完成
            RefreshRewards(In);
            // Status handling mirrors type 1, plus per-gid text changes once a task is completed.
            if (Info.DailyTask.status == 0)
            {
                Complete.SetActive(false);
                Back.color = UnityEngine.Color.white;
            }
            else if (Info.DailyTask.status == 1)
            {
                BtnLink.SetActive(false);
                Complete.SetActive(true);
                Back.color = new UnityEngine.Color(255f / 255, 245f / 255, 203f / 255);
                if (In.DailyTask.taskGid == 72000039)
                {
                    DataSysUser tmpUserDataSys = App.Game.DataSysMgr.GetDataSys((int)DataSysType.User) as DataSysUser;
                    // The literal "{0}" is swapped with Replace rather than string.Format, so any
                    // other braces in the text are left alone.
                    Desc.text = MultilanguageMgr.GetMutiText("text_918").Replace("{0}", tmpUserDataSys.ViewUser.monthCardDays.ToString());
                }
                // Once completed, these two gids show "1/1", whatever progress was computed or
                // hidden above.
                if (In.DailyTask.taskGid == 72000037 || In.DailyTask.taskGid == 72000038)
                {
                    LabProgressDone.gameObject.SetActive(true);
                    LabProgressDone.text = "1/1";
                }
            }

            // LinkEffect is hidden for every daily task, whatever its status.
            LinkEffect.SetActive(false);
        }
        if (Info.TaskType == -1)
        {
            // Hides each object that GetAllChildren returns, then re-shows only the default view
            // and its tip.
            gameObject.GetAllChildren().ForEach(delegate(GameObject obj)
                {
                    obj.gameObject.SetActive(false);
                });
            GoDefault.gameObject.SetActive(true);
            SpDefaultTip.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Clears TableRewards and recreates one entry per reward with a non-zero count, then
    /// repositions the table. The parameter shadows the Info field. The prefab is chosen by the
    /// reward's index in the config, not by how many entries were shown: with counts [0, 10, 5],
    /// index 0 is skipped, index 1 uses prefab A and index 2 uses prefab B.
    /// </summary>
    void RefreshRewards(TaskInfo Info)
    {
        if (Info.TaskType == 1)
        {
            config.PBTaskConf tmpTaskConf = App.Game.ConfigureMgr.GetTaskConf(Info.Task.taskGid);
            TableRewards.gameObject.RemoveAllChildren();

            for (int i = 0; i < tmpTaskConf.rewards.Count; i++)
            {
                if (tmpTaskConf.rewards[i].count == 0)
                    continue;
                if (i == 0 || i == 1)
                {
                    GameObject tmpItemA = GameObject.Instantiate(GoPrefabRewardA) as GameObject;
                    var tmpWA = tmpItemA.GetComponent<UIWidget>();
                    tmpWA.gameObject.SetActive(true);
                    // Prefab-A entries show only a type sprite and a count label, and get no click
                    // handler.
                    tmpWA.gameObject.GetComponentInChildren<UISprite>().SetSpriteNameByGlobalType((GlobalType)tmpTaskConf.rewards[i].type);
                    tmpWA.gameObject.GetComponentInChildren<UILabel>().text = tmpTaskConf.rewards[i].count.ToString();
                    tmpWA.gameObject.AddToParent(TableRewards.gameObject);
                }
                if (i >= 2)
                {
                    GameObject tmpItemB = GameObject.Instantiate(GoPrefabRewardB) as GameObject;
                    var tmpWB = tmpItemB.GetComponent<XDataLotteryItem>();
                    tmpWB.gameObject.SetActive(true);
                    tmpWB.GetComponent<LotteryItem>().RefreshItemByGid(
                    tmpTaskConf.rewards[i].type,
                    tmpTaskConf.rewards[i].level,
                    tmpTaskConf.rewards[i].count);
                    tmpWB.gameObject.AddToParent(TableRewards.gameObject);

                    // Each prefab-B entry shows the tip for the reward held by the clicked
                    // object's own LotteryItem, read at click time.
                    UIEventListener.Get(tmpWB.gameObject).onClick = delegate(GameObject go)
                    {
                        LotteryItem tmpObj = go.GetComponent<LotteryItem>();
                        UIUtils.OnIconClickShowTips(tmpObj.Reward.type, tmpObj.Reward.level, false);
                    };
                }
            }
            TableRewards.Reposition();
        }

        if (Info.TaskType == 2)
        {
            // Same build as the type-1 branch, with rewards read from the daily task config.
            config.PBDailyTaskConf tmpDailyTaskConf = App.Game.ConfigureMgr.GetDailyTaskConf(Info.DailyTask.taskGid);
             
            TableRewards.gameObject.RemoveAllChildren();
            for (int i = 0; i < tmpDailyTaskConf.rewards.Count; i++)
            {
                if (tmpDailyTaskConf.rewards[i].count == 0)
                    continue;
                if (i == 0 || i == 1)
                {
                    GameObject tmpItemA = GameObject.Instantiate(GoPrefabRewardA) as GameObject;
                    var tmpWA = tmpItemA.GetComponent<UIWidget>();
                    tmpWA.gameObject.SetActive(true);
                    tmpWA.gameObject.GetComponentInChildren<UISprite>().SetSpriteNameByGlobalType((GlobalType)tmpDailyTaskConf.rewards[i].type);
                    tmpWA.gameObject.GetComponentInChildren<UILabel>().text = tmpDailyTaskConf.rewards[i].count.ToString();
                    tmpWA.gameObject.AddToParent(TableRewards.gameObject);
                }
                if (i >= 2)
                {
                    GameObject tmpItemB = GameObject.Instantiate(GoPrefabRewardB) as GameObject;
                    var tmpWB = tmpItemB.GetComponent<XDataLotteryItem>();
                    tmpWB.gameObject.SetActive(true);
                    tmpWB.GetComponent<LotteryItem>().RefreshItemByGid(
                    tmpDailyTaskConf.rewards[i].type,
                    tmpDailyTaskConf.rewards[i].level,
                    tmpDailyTaskConf.rewards[i].count);
                    tmpWB.gameObject.AddToParent(TableRewards.gameObject);

                    UIEventListener.Get(tmpWB.gameObject).onClick = delegate(GameObject go)
                    {
                        LotteryItem tmpObj = go.GetComponent<LotteryItem>();
                        UIUtils.OnIconClickShowTips(tmpObj.Reward.type, tmpObj.Reward.level, false);
                    };
                }
            }
            TableRewards.Reposition();
        }
    }
}
