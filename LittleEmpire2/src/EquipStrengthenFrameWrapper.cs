/*
 * Fills the equip strengthening panel for one equip. It shows the icon, name and quality colour,
 * the current and next level, stat values before and after the upgrade, a row of quality stars and
 * the gold cost. Awake pulls widget references from an XData component. InitUI reads the equip's
 * config and the user's data and calls the refresh helpers, and CloseUI hides the frame. Levels
 * are stored from zero and shown one higher.
 */
using UnityEngine;

using LittleEmpire2;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.UI.LogicFrame;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.Conf.Extension;
using LittleEmpire2.GameLogic.UI.Utils;

using config;
using view;

public class EquipStrengthenFrameWrapper : MonoBehaviour
{
    public UISprite Icon;
    public UISprite IconBackGound;
    public UISprite IconBackGoundTex;
    public UILabel EquipName;
    public UILabel Level;
    public UILabel MaxLevel;
    public UILabel User;

    public GameObject Star;
    public GameObject StarParent;    

	public UILabel BeforeLevel;
    public UILabel AfterLevel;

    public UILabel Gold;

    public UILabel[] AttNames;
    public UILabel[] AttBefore;
    public UILabel[] AttAfter;

    private void Awake()
    {
        // When the XData component exists, every widget reference is replaced by its copy.
        XDataEquipStrengthenFrameWrapper data = GetComponent<XDataEquipStrengthenFrameWrapper>();
        if (data != null)
        {
            enabled = data.enabled;
            Icon = data.Icon;
            IconBackGound = data.IconBackGound;
            IconBackGoundTex = data.IconBackGoundTex;
            EquipName = data.EquipName;
            Level = data.Level;
            MaxLevel = data.MaxLevel;
            User = data.User;
            Star = data.Star;
            StarParent = data.StarParent;
            BeforeLevel = data.BeforeLevel;
            AfterLevel = data.AfterLevel;
            Gold = data.Gold;
            AttNames = data.AttNames;
            AttBefore = data.AttBefore;
            AttAfter = data.AttAfter;
        }
    }

    /// <summary>
    /// Each widget is optional; a missing one is skipped, not written to.
    /// </summary>
    private void RefreshIcon(string icon, string name, int quality)
    {
        if (null != Icon)
        {
            Icon.spriteName = icon;
        }
        if (null != IconBackGound)
        {
            IconBackGound.spriteName = UIUtils.GetSpriteNameByQuality(quality);
        }
        if (null != IconBackGoundTex)
        {
            IconBackGoundTex.spriteName = UIUtils.GetBackgroundNameByQuality(quality);
        }
        if (null != EquipName)
        {
            EquipName.text = name;
            EquipName.color = UIUtils.GetQualityColor(quality);
        }
    }

    private void InitUI(view.PBViewEquip viewEquip)
    {
        PBEquipConf equipConf = App.Game.ConfigureMgr.GetEquipConf(viewEquip.gid);
        RefreshIcon(equipConf.icon, MultilanguageMgr.GetMutiText(equipConf.nameId), equipConf.quality);
        // A stored level of 0 reads as Lv.1.
        Level.text = "Lv." + (viewEquip.level + 1);

        DataSysUser user = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;
        // The cap shown is the user's own level plus one, in the same zero-based form.
        MaxLevel.text = string.Format(MultilanguageMgr.GetMutiText("equip_strengthen_max_level"), user.ViewUser.level + 1);
        RefreshStar(equipConf.quality);
        RefreshEquipAtt(viewEquip.gid, viewEquip.level);

        PBEquipEnhanceConf equipEnhanceConf = App.Game.ConfigureMgr.Cfg.equipEnhanceConfs;
        if (equipEnhanceConf != null)
        {         
            // enhanceGold is indexed by the equip's current level, so level 0 costs
            // enhanceGold[0]. The cost turns orange-red when the user holds less gold than that.
            if(user.ViewUser.gold < equipEnhanceConf.enhanceGold[viewEquip.level]) 
            {
                Gold.color = new Color(1.0f, 0.2509804f, 0);                
            }
            else
            {
                Gold.color = UnityEngine.Color.white;
            }
            
            Gold.text = equipEnhanceConf.enhanceGold[viewEquip.level].ToString();
        }
        else
        {
            // Without enhancement config the cost is blanked.
            Gold.text = string.Empty;
        }
    }

    private void RefreshEquipAtt(int gid, int level)
    {
        // The two labels show the current and next level, one and two above the stored value.
        BeforeLevel.text = "Lv." + (level + 1);
        AfterLevel.text = "Lv." + (level + 2);
        PBEquipConf cfg = App.Game.ConfigureMgr.GetEquipConf(gid);
        if (cfg == null)
            return;
        int i = 0;
        foreach (PBEquipAttributeConf attr in cfg.attrList)
        {
            // Attributes beyond the number of rows are dropped; returning here skips the clearing
            // loop, which has nothing left to clear.
            if (i >= AttNames.Length)
                return;
            PBAttributeConf attribute = App.Game.ConfigureMgr.GetAttributeConf(attr.attrType);
            AttNames[i].text = MultilanguageMgr.GetMutiText(attribute.nameId);
            // Linear growth: with initValue 100, attrGrowth 5 and level 2 the rows show 110 then
            // 115. The int cast truncates any fraction.
            double before_val = attr.initValue + (level) * attr.attrGrowth;
            double after_val = attr.initValue + (level + 1) * attr.attrGrowth;
            AttBefore[i].text = attribute.GetAblityValueStr((int)before_val);
            AttAfter[i].text = attribute.GetAblityValueStr((int)after_val);
            i++;
        }
        // Blanks rows left over from an earlier equip that had more attributes.
        for (int j = i; j < AttNames.Length; j++)
        {
            AttNames[j].text = string.Empty;
            AttBefore[j].text = string.Empty;
            AttAfter[j].text = string.Empty;
        }
    }

    private void RefreshStar(int Quality)
    {
        // Old stars are destroyed first so repeated refreshes don't stack them.
        NGUITools.DestroyChildren(StarParent.transform);
        // Quality 1 to 3 gives two to four stars, and 4 and 5 both give five. Stars sit 20 units
        // apart, centred on zero, and any other quality leaves the row empty.
        switch (Quality)
        {
            case 1:
                AddStar(new Vector3(-10, 0, 0));
                AddStar(new Vector3(10, 0, 0));
                break;
            case 2:
                AddStar(new Vector3(-20, 0, 0));
                AddStar(new Vector3(0, 0, 0));
                AddStar(new Vector3(20, 0, 0));
                break;
            case 3:
                AddStar(new Vector3(-30, 0, 0));
                AddStar(new Vector3(-10, 0, 0));
                AddStar(new Vector3(10, 0, 0));
                AddStar(new Vector3(30, 0, 0));
                break;
            case 4:
            case 5:
                AddStar(new Vector3(-40, 0, 0));
                AddStar(new Vector3(-20, 0, 0));
                AddStar(new Vector3(0, 0, 0));
                AddStar(new Vector3(20, 0, 0));
                AddStar(new Vector3(40, 0, 0));
                break;
        }
    }

    private void AddStar(Vector3 pos)
    {
        // Clones the Star template and activates the clone whatever the template's own state.
        GameObject star = GameObject.Instantiate(Star) as GameObject;
        star.SetActive(true);
        star.transform.parent = StarParent.transform;
        // Scale is reset after reparenting so the star keeps unit size under its new parent.
        star.transform.localScale = Vector3.one;
        star.transform.localPosition = pos;
    }

    public void CloseUI()
    {
        App.Game.GUIFrameMgr.DeActive(GUIFrameID.EquipStrengthenFrame);
    }
}
