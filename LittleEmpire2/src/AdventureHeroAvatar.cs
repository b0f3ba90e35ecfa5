/*
 * Shows one adventure opponent as an icon, with a frame, a background colour and a level label
 * taken from its warrior config by quality. SetData needs the XDataAdventureHeroAvatar that Awake
 * stores, because every widget is reached through it. OnClick opens tips using the opponent passed
 * to SetData.
 */
using UnityEngine;
using LittleEmpire2.GameLogic.Conf;
using LittleEmpire2;
using LittleEmpire2.GameLogic.UI.Utils;
using config;

public class AdventureHeroAvatar : MonoBehaviour
{
    private XDataAdventureHeroAvatar baseType;
    private InstanceLevelConfig.OpponentInfo opponentInfo;
    void Awake()
    {
        baseType = GetComponent<XDataAdventureHeroAvatar>();
        if (baseType != null)
        {
            this.enabled = baseType.enabled;            
        }
    }
    
    public void SetData(InstanceLevelConfig.OpponentInfo opponentInfo)
    {
        this.opponentInfo = opponentInfo;

        // A Gid with no warrior config makes conf null, and the next line then throws.
        PBWarriorItemConf conf = App.Game.ConfigureMgr.GetWarriorConf(opponentInfo.Gid);
        baseType.AvatarIcon.spriteName = conf.icon;
        baseType.BgFrame.spriteName = UIUtils.GetUserPlayerFrameByQuality(conf.quality);
        baseType.BgIcon.spriteName = "ui_common_item_bg_flash";
        baseType.BgIcon.color = UIUtils.GetBackgroundTextureByQuality(conf.quality);
        // One is added to the level before display, so Level 4 shows "Lv.5".
        baseType.LevelLabel.text = "Lv." + (opponentInfo.Level + 1);
        baseType.LevelLabel.color = UIUtils.GetQualityColor(conf.quality);
    }
	
	private void OnClick()
    {
        // This reads the opponent stored by SetData, so SetData must have run before a click.
        UIUtils.OnIconClickShowTips(opponentInfo.Gid, opponentInfo.Level, false, opponentInfo.Upgrade, 0);
    }

}
