/*
 * Serves as one clickable activity tab icon. InitActivityIconItem stores the activity type, looks
 * up that activity's configuration, fills the name, its shadow label and the icon sprite from it,
 * and shows or hides the indicator. A click passes the stored type to the ActivityFrameWrapper on
 * the ActivityFrame root, so InitActivityIconItem must run before the first click.
 */
using UnityEngine;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.UI;
using userconfigs;

public class ActivityIconItem : MonoBehaviour
{
    public UILabel Name;
    public UISprite Icon;
    public GameObject Sel;
    public int ActivityType;
    public int ActivityTypeSub;
    public GameObject Indicator;
    public UILabel NameShadow;

    void Awake()
    {
        var customData = GetComponent<XDataActivityIconItem>();
        if (customData != null)
        {
            enabled = customData.enabled;
            Name = customData.Name;
            Icon = customData.Icon;
            Sel = customData.Sel;
            Indicator = customData.Indicator;
            NameShadow = customData.NameShadow;
        }
    }

    public void InitActivityIconItem(int type, bool IndicatorFlag)
    {
        ActivityType = type;

        DataSysUser dataSysUser = (DataSysUser)App.Game.DataSysMgr.GetDataSys((int)GlobalType.ModUser);
        PBActivityConf Cfg = dataSysUser.GetActivityConf(type);
        // When the activity has no configuration, the labels and the sprite keep whatever they
        // showed before; only the indicator is still updated.
        if (Cfg != null)
        {
            string title = GameLogicUtil.GetRewardTitle(Cfg);
            Name.text = title;
            NameShadow.text = title;
        }

        if (Cfg != null)
            Icon.spriteName = Cfg.icon;

        if (IndicatorFlag)
        {
            Indicator.SetActive(true);
        }
        else
        {
            Indicator.SetActive(false);
        }
    }

    void OnDestroy()
    {

    }


    void OnClick()
    {
        // Forwards only ActivityType; ActivityTypeSub is not used here.
        ActivityFrame.Instance.Root.GetComponent<ActivityFrameWrapper>().OnClkActivityIcon(ActivityType);
    }
}
