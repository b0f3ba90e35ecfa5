/*
 * Holds day and task templates with their grids, arrays of toggles, indicators and task-name
 * labels, and end-time labels for an event frame, and registers with CodeUpdateManager on Awake.
 */
using LittleEmpire2.GameLogic.UI;
using UnityEngine;

public class XDataServerPartyFrameWrapper : MonoBehaviour
{
    public GameObject DayItem;
    public GameObject TaskItem;
    public UIGrid DayItemGrid;
    public UIGrid TaskItemGrid;
    public UIToggle[] ToggleTasks;
    public GameObject[] Indicators;

    public UILabel[] TaskTypeNames;
    public UILabel[] TaskTypeNamesBack;

    public UILabel ActivityEndTime;
    public UILabel RewardEndTime;

    void Awake()
    {
        CodeUpdateManager.Instance.bind(GetType().Name, gameObject);
    }

    // Use this for initialization
    void Start()
    {
    }
}
