/*
 * Renders one artifact star level as a stack of optional rows: a level tag, an attribute title,
 * the basic attribute, and either a special skill or a hidden special attribute. Awake copies
 * scene references from the companion data component and records the skill label's starting
 * height. InitData hides every optional row, reactivates those the config asks for, optionally
 * moves them under a grid, and resizes the root widget. SetSuitActive later recolours the same
 * rows grey or back to the name colour.
 */
using LittleEmpire2.GameLogic.Conf.Extension;
using UnityEngine;

#region Anchor Annotations
public class ArtifactStarAttribute : MonoBehaviour {
    public UILabel StarLevel;
    public GameObject AttrGrid;
    public GameObject AttriTitle;
    public GameObject BasicAttri;
    public GameObject SpecialTitle;
    public GameObject SpecialAttri;
    public GameObject SpecialSkill;
    public bool AdjustHeight;
    /// <summary>
    /// Baseline height of the skill label, taken in Awake before any text is set; InitData
    /// subtracts it to get how far a long description overflows. It stays 0 when no data component
    /// is attached.
    /// </summary>
    private int defaultSkillHeight;

    public Color GreyColor = new Color(166f/ 255f, 152f/ 255f, 121f / 255f);
    public Color AttNameColor = new Color(122f/255f, 56f/255f, 0f);

    void Start()
    {

    }

    void Update()
    {

    }

    /// <summary>
    /// idex is zero-based, so 0 shows "+1"; showSpecial chooses normal or grey colours for the
    /// special section only.
    /// </summary>
    public void InitData(config.PBArtifactStarAttributeConf conf, int idex, bool showSpecial){
        StarLevel.text = string.Format("+{0}", idex + 1);    
        AttriTitle.SetActive(false);
        BasicAttri.SetActive(false);
        SpecialTitle.SetActive(false);
        SpecialAttri.SetActive(false);
        SpecialSkill.SetActive(false);
        if (!string.IsNullOrEmpty(conf.nameId)){
            AttriTitle.SetActive(true);
            // Reparenting under AttrGrid puts the rows into the grid, so its count of active
            // children can size the widget below.
            if (AttrGrid != null)
                AttriTitle.transform.parent = AttrGrid.transform;
            var lb = AttriTitle.GetComponentInChildren<UILabel>();
            lb.text = LittleEmpire2.MultilanguageMgr.GetMutiText(conf.nameId);
            // The title label's colour becomes the normal colour used later for the skill text and
            // by SetSuitActive; with no nameId the field keeps its earlier value.
            AttNameColor = lb.color;
        }            

        BasicAttri.SetActive(true);        
        if (AttrGrid != null)
            BasicAttri.transform.parent = AttrGrid.transform;
        BasicAttri.GetComponent<AttributeItem>().InitItem(conf.ability, (int)conf.abilityValue);
        int addHeight = 0;
        // A zero suitIndex shows no special section; otherwise a positive passiveSkill picks the
        // skill description and any other value picks the hidden attribute.
        if (conf.suitIndex != 0){
            if (conf.passiveSkill > 0)       //特殊技能不为0，显示特殊技能
            {              
                SpecialTitle.SetActive(true);
                if (AttrGrid != null)
                    SpecialTitle.transform.parent = AttrGrid.transform;
                SpecialSkill.SetActive(true);
                var skillConf = LittleEmpire2.App.Game.ConfigureMgr.GetSkillConf(conf.passiveSkill);
                if (skillConf != null){                    
                    var skillDes = SpecialSkill.GetComponent<UILabel>();                    
                    skillDes.text = skillConf.GetLvUpDescription(conf.passiveSkillLevel);
                    // Example: a description laid out 50 high against a baseline of 20 gives
                    // addHeight 30; a missing skill conf leaves addHeight at 0.
                    addHeight = skillDes.height - defaultSkillHeight;
                    skillDes.color = showSpecial ? AttNameColor : GreyColor;
                }
                if (AttrGrid != null)
                    SpecialSkill.transform.parent = AttrGrid.transform;
            }
            else {
                SpecialTitle.SetActive(true);
                if (AttrGrid != null)
                    SpecialTitle.transform.parent = AttrGrid.transform;
                SpecialAttri.SetActive(true);        
                if (AttrGrid != null)
                    SpecialAttri.transform.parent = AttrGrid.transform;
                var attiExt = SpecialAttri.GetComponent<AttributeItem>();
                attiExt.InitItem(conf.hideAbility, (int)conf.hideAbilityValue);
                attiExt.SetToGrey(!showSpecial);
            }
        }       
        if (AttrGrid != null){
            var grid = AttrGrid.GetComponent<UIGrid>();            
            grid.repositionNow = true;    
            int rows = 0;
            foreach (Transform child in grid.transform)
                if (child.gameObject.activeSelf) rows++;
            // Every active grid child counts, including ones not placed there by this call.
            // Example: title, basic, special title and skill give 4 rows; cellHeight 30 and
            // addHeight 30 make the widget 150.
            gameObject.GetComponent<UIWidget>().height = (int)grid.cellHeight * rows + addHeight;
        }
        else if (AdjustHeight){
            gameObject.GetComponent<UIWidget>().height += addHeight;
        }
    }

    /// <summary>
    /// Greys or restores both attribute rows and the title and skill labels; the star level label
    /// is recoloured only on the grey path.
    /// </summary>
    public void SetSuitActive(bool active)
    {
        var attiExt1 = BasicAttri.GetComponent<AttributeItem>();
        attiExt1.SetToGrey(!active);
        var attiExt2 = SpecialAttri.GetComponent<AttributeItem>();
        attiExt2.SetToGrey(!active);;    
        if (active){            
            SetLabelColor(AttriTitle, AttNameColor);
            SetLabelColor(SpecialTitle, AttNameColor);
            SetLabelColor(SpecialSkill, AttNameColor);
        }else{
            StarLevel.color = GreyColor;
            SetLabelColor(AttriTitle, GreyColor);
            SetLabelColor(SpecialTitle, GreyColor);
            SetLabelColor(SpecialSkill, GreyColor);
        }
    }

    private void SetLabelColor(GameObject obj, Color color)
    {
        UILabel lab = obj.GetComponentInChildren<UILabel>();
        if (lab != null)
            lab.color = color;
    }

    #region Data Script Binding
	private void Awake(){
        XDataArtifactStarAttribute dataScript = GetComponent<XDataArtifactStarAttribute>();
		if (dataScript != null){
			this.enabled = dataScript.enabled;
			this.StarLevel = dataScript.StarLevel;
			this.AttrGrid = dataScript.AttrGrid;
			this.AttriTitle = dataScript.AttriTitle;
			this.BasicAttri = dataScript.BasicAttri;
			this.SpecialAttri = dataScript.SpecialAttri;
			this.SpecialTitle = dataScript.SpecialTitle;
			this.SpecialSkill = dataScript.SpecialSkill;
			this.AdjustHeight = dataScript.AdjustHeight;
            defaultSkillHeight = SpecialSkill.GetComponent<UILabel>().height;
		}
	}
	#endregion
}
#endregion
