/*
 * Forwards a click to the GUI message manager as a TaskLinkClkMsg. The message carries the
 * TaskInfo of the TaskItem component on the referenced object, and Awake can take that reference
 * from an XDataTaskLinkClk.
 */
using LittleEmpire2;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.Utils;
using UnityEngine;

public class TaskLinkClk : MonoBehaviour
{
    public GameObject TaskItem;

    private void Awake()
    {
        XDataTaskLinkClk tmpData = GetComponent<XDataTaskLinkClk>();
        if (tmpData != null)
        {
            enabled = tmpData.enabled;
            TaskItem = tmpData.TaskItem;
        }
    }

    private void OnClick()
    {
        TaskLinkClkMsg tmpMsg = new TaskLinkClkMsg("TaskLinkClkMsg");
        tmpMsg.Info = TaskItem.GetComponent<TaskItem>().Info;
        App.Game.GUIFrameMgr.GUIMsgMgr.SendMsg(tmpMsg);
    }
}
