/*
 * Fills the header labels with the player's level and name from the user data system. Start does
 * this once, and UpdateHeadInfo can be called again after the data changes.
 */
using UnityEngine;
using LittleEmpire2;
using LittleEmpire2.GameLogic.DataSystem;

public class HeadInfoWrapper : MonoBehaviour
{
    public GameObject Level;
    public GameObject Name;
    public GameObject Icon;

    // Use this for initialization
    void Start()
    {
        UpdateHeadInfo();
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void UpdateHeadInfo()
    {
        var headData = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;

        UILabel label = Level.GetComponent<UILabel>();
        // The stored level starts at zero, so it is shown plus one: stored 0 is displayed as 1.
        label.text = (headData.ViewUser.level + 1).ToString();
        label = Name.GetComponent<UILabel>();
        label.text = headData.ViewUser.userInfo.name;
    }

    void Awake()
    {
        // The XData component's references replace the inspector fields.
        XDataHeadInfoWrapper xdata = GetComponent<XDataHeadInfoWrapper>();
        if (xdata != null)
        {
            this.enabled = xdata.enabled;
            this.Level = xdata.Level;
            this.Name = xdata.Name;
            this.Icon = xdata.Icon;
        }
    }
}
