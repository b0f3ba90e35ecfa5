/*
 * Draws one attribute row (icon, name and an optional value) from the attribute config and can
 * grey it out. Awake records the labels' design-time colours, and SetToGrey restores them when the
 * row leaves grey.
 */
using UnityEngine;
using config;
using LittleEmpire2;


using LittleEmpire2.GameLogic.Conf.Extension;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.Extension;

public class AttributeItem : MonoBehaviour {	
	public UISprite AttrIcon;
	public UILabel AttrName;
	public UILabel AttrValue;
    public Color NameColor;
    public Color ValueColor;
    public Color GreyColor = new Color(166f / 255f, 152f / 255f, 121f / 255f);
	
	// Use this for initialization
	void Start () {
		
	}

	public void InitItem(PBAbilityType type, int value)
	{
		PBAttributeConf attriConf = App.Game.ConfigureMgr.GetAttributeConf(type);
		AttrIcon.spriteName = attriConf.icon;
		AttrName.text = MultilanguageMgr.GetMutiText(attriConf.nameId);
		// The config's formatted value is shown with a leading plus sign.
		AttrValue.text = string.Format("+{0}", attriConf.GetAblityValueStr(value));
	}

    /// <summary>
    /// 在样式上不显示属性值（但显示属性名字）
    /// </summary>
    public void InitItemWhenNoAttrValue(PBAbilityType type, int value){
        PBAttributeConf attriConf = App.Game.ConfigureMgr.GetAttributeConf(type);
        AttrIcon.spriteName = attriConf.icon;
        // The text from GetAblityInfo goes into the name label, and AttrValue is left as it was.
        AttrName.text = attriConf.GetAblityInfo(value);
    }

    /// <summary>
    /// 在样式上不显示属性值（但显示属性名字）
    /// </summary>
    public void InitItemWhenNoAttrValue(string type, int value){
        PBAttributeConf attriConf = App.Game.ConfigureMgr.GetAttributeConf(type);
        AttrIcon.spriteName = attriConf.icon;
        AttrName.text = attriConf.GetAblityInfo(value);
    }

    /// <summary>
    /// flag true greys the icon and labels; false restores the colours captured in Awake. AttrValue
    /// may be absent, so it is checked first.
    /// </summary>
    public void SetToGrey(bool flag)
    {
        AttrIcon.SetSpriteInGray(flag);
        AttrName.color = flag ? GreyColor : NameColor;
        if (AttrValue != null)
            AttrValue.color = flag ? GreyColor : ValueColor;
    }

	#region Data Script Binding
	private void Awake(){
		XDataAttributeItem dataScript = GetComponent<XDataAttributeItem>();
		if (dataScript != null){
			this.enabled = dataScript.enabled;
			this.AttrIcon = dataScript.AttrIcon;
			this.AttrName = dataScript.AttrName;
			this.AttrValue = dataScript.AttrValue;
            // Captured before any greying, so these are the colours SetToGrey(false) restores.
            // Without a data component they keep their default values.
            NameColor = AttrName.color;
            if (AttrValue != null){
                ValueColor = AttrValue.color;
            }
		}
	}
	#endregion
}
