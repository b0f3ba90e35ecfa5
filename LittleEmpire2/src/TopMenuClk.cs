using LittleEmpire2;
using UnityEngine;

public class TopMenuClk : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Opens the leaderboard panel.
    /// </summary>
    void OnClick()
    {
        App.Game.GUIFrameMgr.Active((int)GUIFrameID.TaskListFrame);
    }
}
