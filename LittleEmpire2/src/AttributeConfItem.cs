/*
 * Shows one formation attribute as an icon, a name and a value. Assigning FormationAttrConf
 * redraws the item at once through Refresh, which looks up the attribute's display config by its
 * type.
 */
using UnityEngine;
using LittleEmpire2;
using config;
using LittleEmpire2.GameLogic.Conf.Extension;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.Extension;

public class AttributeConfItem : MonoBehaviour {

    public UISprite SpAttrIcon;
    public UILabel LabAttrKey;
    public UILabel LabAttrVal;

    private PBFormationAttrConf mAttrConf;
    /// <summary>
    /// Setting this property is how the item gets filled; the getter only returns the stored
    /// config.
    /// </summary>
    public PBFormationAttrConf FormationAttrConf
    {
        get { return mAttrConf; }
        set
        {
            this.mAttrConf = value;
            Refresh();
        }
    }

    public int HeroGid{ get; set; }

    #region Data Script Binding
    private void Awake(){
        XDataAttributeConfItem dataScript = GetComponent<XDataAttributeConfItem>();
        if (dataScript != null){
            this.enabled = dataScript.enabled;
            this.SpAttrIcon = dataScript.SpAttrIcon;
            this.LabAttrKey = dataScript.LabAttrKey;
            this.LabAttrVal = dataScript.LabAttrVal;
        }
    }
    #endregion

    public void Refresh()
    {
        // Requires FormationAttrConf to be set and its attrType to resolve to a display config.
        // The value shown is the extra field, cast to int.
        PBAttributeConf xconf = App.Game.ConfigureMgr.GetAttributeConf(FormationAttrConf.attrType);
        // 图标
        SpAttrIcon.spriteName = xconf.icon;
        // 属性名字
        LabAttrKey.text = xconf.GetText();
        // 属性值：Extra
        LabAttrVal.text = xconf.GetAblityValueStr((int)FormationAttrConf.extra);
    }

}
