/*
 * Fills the sections of a hero detail panel from the game configuration and from the hero being
 * shown, then lays out the NGUI tables again. On Awake it copies its scene references from a
 * sibling XData component when one is present. Each Show method reads the hero's id, star and view
 * data from HeroAttrDetailFrame.Instance, switches on its section object and fills that section's
 * rows or child items. A section's inner table is repositioned right away, and the outer TableHero
 * is flagged for repositioning, in some cases after a short delay.
 */
using UnityEngine;
using System.Collections.Generic;
using config;
using view;
using VALRORIO.Configs;

using LittleEmpire2;
using LittleEmpire2.UnityEx;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.Conf.Extension;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.DataSystem;

public class HeroAttrDetailFrameWrapper : MonoBehaviour
{
	// variables
	public UITable TableHero;
	
	public UITable TableHeroIntrSection;
	
	public UITable TableHeroGiftSection;
	
	public UITable TableHeroSkilSection;
	
	public UITable TableHeroAttrSection;
	
	public UITable TableHeroTypeSection;
	
	public UITable TableHeroArtiSection;

    public UITable TableHeroDestSection;
	
	public UITable TableHeroAtlasSection;
	
	public UITable TableHeroDescriptions;
	
	public UITable TableHeroGifts;
	
	public UITable TableHeroSkills;
	
	public UITable TableHeroAttritubes;
	
	public UITable TableHeroTypes;
	
	public UITable TableHeroArtifacts;
	
	public UITable TableHeroDestiny;

	public UITable TableHeroAtlas;
	
	public GameObject GoHeroIntrSection;
	
	public GameObject GoHeroGiftSection;
	
	public GameObject GoHeroSkilSection;
	
	public GameObject GoHeroAttrSection;
	
	public GameObject GoHeroTypeSection;
	
	public GameObject GoHeroArtiSection;
	
	public GameObject GoHeroDestSection;

	public UILabel HeroDesc;
	
	public UILabel HPGrow;
	
	public UILabel OutSideAtk;
	
	public UILabel InSideAtk;
	
	public UILabel OutSideDef;
	
	public UILabel InSideDef;
	
	public UILabel LabOneSkillDescription;
	
	public GameObject TalentCtr;
	
	public GameObject TalentItem;
	
	public GameObject Properties;
	
	public GameObject AttrObj;
	
	public GameObject PropObj;
	
	public GameObject ArtifactObj;
	
	public GameObject ArtifactItem;
	
	public GameObject ArtifactGrid;

    public GameObject GoDestiny;


	/// <summary>
	/// Offset for the artifact layout, starting at zero.
	/// </summary>
	private float artifactOffset = 0;
	
	void Awake()
	{
		// When the XData component is present it supplies every reference and the enabled flag,
		// overriding the values set in the inspector; without it those inspector values stay.
		XDataHeroAttrDetailFrameWrapper wrap = this.GetComponent<XDataHeroAttrDetailFrameWrapper>();
		if(wrap != null)
		{
			this.enabled = wrap.enabled;
			TableHero = wrap.TableHero;
			TableHeroIntrSection = wrap.TableHeroIntrSection;
			TableHeroGiftSection = wrap.TableHeroGiftSection;
			TableHeroSkilSection = wrap.TableHeroSkilSection;
			TableHeroAttrSection = wrap.TableHeroAttrSection;
			TableHeroTypeSection = wrap.TableHeroTypeSection;
			TableHeroArtiSection = wrap.TableHeroArtiSection;
            TableHeroDestSection = wrap.TableHeroDestSection;
            TableHeroAtlasSection = wrap.TableHeroAtlasSection;
			TableHeroDescriptions = wrap.TableHeroDescriptions;
			TableHeroGifts = wrap.TableHeroGifts;
			TableHeroSkills = wrap.TableHeroSkills;
			TableHeroAttritubes = wrap.TableHeroAttritubes;
			TableHeroTypes = wrap.TableHeroTypes;
			TableHeroArtifacts = wrap.TableHeroArtifacts;
			TableHeroDestiny = wrap.TableHeroDestiny;
            TableHeroAtlas = wrap.TableHeroAtlas;
			GoHeroIntrSection = wrap.GoHeroIntrSection;
			GoHeroGiftSection = wrap.GoHeroGiftSection;
			GoHeroSkilSection = wrap.GoHeroSkilSection;
			GoHeroAttrSection = wrap.GoHeroAttrSection;
			GoHeroTypeSection = wrap.GoHeroTypeSection;
			GoHeroArtiSection = wrap.GoHeroArtiSection;
			GoHeroDestSection = wrap.GoHeroDestSection;
			HeroDesc = wrap.HeroDesc;
			HPGrow = wrap.HPGrow;
			OutSideAtk = wrap.OutSideAtk;
			InSideAtk = wrap.InSideAtk;
			OutSideDef = wrap.OutSideDef;
			InSideDef = wrap.InSideDef;
			LabOneSkillDescription = wrap.LabOneSkillDescription;
			TalentCtr = wrap.TalentCtr;
			TalentItem = wrap.TalentItem;
			Properties = wrap.Properties;
			AttrObj = wrap.AttrObj;
			PropObj = wrap.PropObj;
			ArtifactObj = wrap.ArtifactObj;
			ArtifactItem = wrap.ArtifactItem;
			ArtifactGrid = wrap.ArtifactGrid;
		    GoDestiny = wrap.GoDestiny;
		}
	}
	
	float GetValue(VALRORIO.AbilityType Type, VALRORIO.Ability[] Abi)
	{
		// Defaults to 0 when no entry matches, and a later match overwrites an earlier one, so the
		// last entry of the given type wins; for example, entries (critical, 5) and (critical, 8)
		// return 8.
		float result = 0;
		for(int i= 0; i<Abi.Length; ++i)
		{
			if(Type == Abi[i].type)
			{
				result = Abi[i].value;	
			}
		}
		return result;
    }

    void Refresh()
    {
        // Flags the outer table only after the 0.1 delay passed to ExecuteLater, so it lays out
        // once the inner tables have settled.
        this.ExecuteLater(() =>
            {
                this.TableHero.repositionNow = true;
            }, 0.1f);
    }
	
	// functions
	void ShowHeroDescriptions(string heroDesc)
	{
        GoHeroIntrSection.SetActive(true);
		this.HeroDesc.text = heroDesc;
		
		// Growth values are stored times ten and indexed by star, so a stored 125 at the current
		// star is shown as 12.5.
		var cfg = App.Game.ConfigureMgr.GetWarriorConf(HeroAttrDetailFrame.Instance.HeroGid);
		int star = HeroAttrDetailFrame.Instance.Star;
		HPGrow.text = (cfg.hpGrow_X10[star] / 10.0f).ToString();
		OutSideAtk.text = (cfg.attackGrow_X10[star] / 10.0f).ToString();
		InSideAtk.text = (cfg.apGrow_X10[star] / 10.0f).ToString();
		OutSideDef.text = (cfg.physicalArmorGrow_X10[star] / 10.0f).ToString();
		InSideDef.text = (cfg.magicArmorGrow_X10[star] / 10.0f).ToString();
        if (HeroAttrDetailFrame.OpenMode == HeroAttrDetailFrameOpenMode.EFromLottery)
        {
            // Hides the description table when the frame was opened from the lottery, but the
            // growth labels above are still filled.
            TableHeroDescriptions.gameObject.SetActive(false);
        }
        // The intro section is repositioned at 0.1, and Refresh is called at 0.11, which then
        // waits its own delay, so the outer table is flagged only after the intro section has its
        // size.
        Invoke("RefreshIntrSection", 0.1f);
        Invoke("Refresh", 0.11f);
	}
	
	void ShowHeroTypes()
	{
        GoHeroTypeSection.gameObject.SetActive(true);      
		var cfg = App.Game.ConfigureMgr.GetWarriorConf(HeroAttrDetailFrame.Instance.HeroGid);
        int star = HeroAttrDetailFrame.Instance.Star;

        // Child 0 of the type section holds the hero type's name label and icon sprite, both
        // looked up from the config type.
        TableHeroTypeSection.GetChildList()[0].GetComponentInChildren<UILabel>().text = MultilanguageMgr.GetMutiText(LittleEmpire2.GameLogic.UI.Utils.UIUtils.GetHeroTypeText(cfg.type));
        TableHeroTypeSection.GetChildList()[0].GetComponentInChildren<UISprite>().spriteName = LittleEmpire2.GameLogic.UI.Utils.UIUtils.GetHeroNewTypeIcon(cfg.type);

		// Children 0 to 4 must be in the order HP, attack, ap, physical armor, magic armor,
		// because each row gets one growth value by position, divided by ten.
		TableHeroTypes.GetChildList()[0].GetComponent<TypeValuePairItem>().LabValue.text = (cfg.hpGrow_X10[star] / 10.0f).ToString();
	    TableHeroTypes.GetChildList()[1].GetComponent<TypeValuePairItem>().LabValue.text = (cfg.attackGrow_X10[star] / 10.0f).ToString();
        TableHeroTypes.GetChildList()[2].GetComponent<TypeValuePairItem>().LabValue.text = (cfg.apGrow_X10[star] / 10.0f).ToString();
	    TableHeroTypes.GetChildList()[3].GetComponent<TypeValuePairItem>().LabValue.text = (cfg.physicalArmorGrow_X10[star] / 10.0f).ToString();
	    TableHeroTypes.GetChildList()[4].GetComponent<TypeValuePairItem>().LabValue.text = (cfg.magicArmorGrow_X10[star] / 10.0f).ToString();
		TableHeroTypes.Reposition();
	}
    void RefreshIntrSection()
    {
        TableHeroIntrSection.Reposition();
    }
	void ShowHeroSkills(PBViewHero hero)
	{
        GoHeroSkilSection.SetActive(true);
		// Cleared first so the check at the end can tell whether the first slot produced a
		// description.
		this.LabOneSkillDescription.text = string.Empty;
		var cfg = App.Game.ConfigureMgr.GetHeroSkillConf(hero.gid);
		List<int> heroSkills = new List<int>();
		// A slot with gid 0 takes a default from the config only when skillinfo has exactly 12
		// entries, using every third entry: slots 1 to 4 take indexes 0, 3, 6 and 9. This writes
		// into the passed hero object.
		if(hero.skill1Gid == 0 && cfg.skillinfo.Count == 12)
		{
			hero.skill1Gid = cfg.skillinfo[0];
		}
		if(hero.skill2Gid == 0 && cfg.skillinfo.Count == 12)
		{
			hero.skill2Gid = cfg.skillinfo[3];
		}
		if(hero.skill3Gid == 0 && cfg.skillinfo.Count == 12)
		{
			hero.skill3Gid = cfg.skillinfo[6];
		}
		if(hero.skill4Gid == 0 && cfg.skillinfo.Count == 12)
		{
			hero.skill4Gid = cfg.skillinfo[9];
		}
		// Flat list of gid and level pairs: slot i has its gid at 2i and its level at 2i+1, so
		// slot 2 uses indexes 4 and 5.
		heroSkills.Add(hero.skill1Gid);
		heroSkills.Add(hero.skill1Level);
		heroSkills.Add(hero.skill2Gid);
		heroSkills.Add(hero.skill2Level);
		heroSkills.Add(hero.skill3Gid);
		heroSkills.Add(hero.skill3Level);
		heroSkills.Add(hero.skill4Gid);
		heroSkills.Add(hero.skill4Level);
		for(int i = 0; i < TableHeroSkills.GetChildList().Count; i++)
		{
            SkillItem skillItem = TableHeroSkills.GetChildList()[i].GetComponent<SkillItem>();
            skillItem.Lock.SetActive(false);
            // A gid above zero makes an active, clickable skill; otherwise the item shows the
            // lock, hides the icon and clears the level text.
            if (heroSkills[i *2]>0)
            {
                skillItem.Icon.gameObject.SetActive(true);
                SkillItemData data = new SkillItemData(heroSkills[i * 2], false, 0);
                // Index is stored so the click handler can find this same item in the table again.
                data.Index = i;
                PBViewSkill viewSkill = new PBViewSkill();
                viewSkill.gid = heroSkills[i * 2];
                viewSkill.level = heroSkills[i * 2 + 1];
                data.ViewSkill = viewSkill;
                skillItem.InitItem(data);

                //设置点击查看技能详情
                SkillHeroInfoExtra extra = new SkillHeroInfoExtra();
                extra.OnClick = (itemData) =>
                {
                    // Clicking clears every highlight, highlights the clicked item, shows its
                    // description at the hero's level and lays out the tables again.
                    this.ClearSkillSelectStatus();
                    SkillItem si = TableHeroSkills.GetChildList()[itemData.Index].GetComponent<SkillItem>();
                    si.SetHighlight(true);
                    this.LabOneSkillDescription.text = itemData.ConfSkill.GetLvUpDescription(itemData.ViewSkill.level);
                    this.TableHeroSkills.Reposition();

                    Refresh();
                };
                skillItem.SetExtra(extra);

                // The first slot starts selected, so its description is the one shown by default.
                if (i == 0)
                {
                    skillItem.SetHighlight(true);
                    this.LabOneSkillDescription.text = data.ConfSkill.GetLvUpDescription(data.ViewSkill.level);
                }
            }
            else
            {
                skillItem.Lock.SetActive(true);
                skillItem.Icon.gameObject.SetActive(false);
                skillItem.Lv.text = string.Empty;
            }
		}
        // The description text is set here only by slot 0, so an empty text means the first slot
        // is locked, and child 1 of the skill section is hidden.
        if (LabOneSkillDescription.text.Length == 0)
        {
            TableHeroSkilSection.GetChildList()[1].gameObject.SetActive(false);
        }
		TableHeroSkills.Reposition();
        TableHero.repositionNow = true;
    }
    void ClearSkillSelectStatus()
    {
        for (int i = 0; i < TableHeroSkills.GetChildList().Count; i++)
        {
            SkillItem skillItem = TableHeroSkills.GetChildList()[i].GetComponent<SkillItem>();
            skillItem.SetHighlight(false);
        }
    }
	
	void ShowHeroTalents()
	{
        GoHeroGiftSection.SetActive(true);
		// Existing talent rows are removed first, so calling this again does not duplicate them.
		this.TableHeroGifts.gameObject.RemoveAllChildren();
		
		var cfg = App.Game.ConfigureMgr.GetWarriorConf(HeroAttrDetailFrame.Instance.HeroGid);
		
		// Starts at index 1, so entry 0 of intensifyId gets no row; the row number shown is i
		// itself.
		for(int i = 1; i < cfg.intensifyId.Count; i++)
		{
			GameObject go = GameObject.Instantiate(this.TalentItem) as GameObject;
			go.SetActive(true);
            string intensifyId = cfg.intensifyId[i];
		    var lbls = go.GetComponentsInChildren<UILabel>();
		    // Rows need at least two labels: the first gets the numbered heading and the second
		    // the talent text.
		    if (lbls.Length > 1)
		    {
                lbls[0].text = string.Format(MultilanguageMgr.GetMutiText("text_989"), i);
                lbls[1].text = MultilanguageMgr.GetMutiText(intensifyId);
		    }
			go.AddToParent(this.TableHeroGifts.gameObject, true);
		}
		TableHeroGifts.Reposition();
	}
	
	void ShowHeroAttributes(VALRORIO.Ability[] Abis)
	{
        GoHeroAttrSection.SetActive(true);
		foreach(VALRORIO.Ability Abi in Abis)
		{
			var cfg = App.Game.ConfigureMgr.GetAttributeConf(Abi.type);
			// Attributes with no config, or with showDetail set to 0, get no row.
			if (cfg == null) continue;
			if (cfg.showDetail == 0) continue;
            GameObject go = NGUITools.AddChild(this.Properties, this.AttrObj);
			go.SetActive(true);
			var labels = go.GetComponentsInChildren<UILabel>();
		    if (labels.Length > 1)
		    {
                labels[0].text = MultilanguageMgr.GetMutiText(cfg.nameId);
                // specialShow 1 shows a percentage with one decimal (0.125 becomes 12.5%);
                // specialShow 2 shows the raw value, and for critical, miss, shoot and tenacity it
                // adds a green NGUI-colored rate from the frame; any other value is truncated to
                // an integer, so 37.9 becomes 37.
                if (cfg.specialShow == 1)
                {
                    labels[1].text = (100.0f * Abi.value).ToString("F1") + "%";
                }
                else if (cfg.specialShow == 2)
                {
                    labels[1].text = (Abi.value).ToString();
                    switch (Abi.type)
                    {
                        case VALRORIO.AbilityType.critical:
                            labels[1].text += "[33FF33]" + " (" + (HeroAttrDetailFrame.Instance.Critical * 100).ToString("F1") + "%)" + "[-]";
                            break;
                        case VALRORIO.AbilityType.miss:
                            labels[1].text += "[33FF33]" + " (" + (HeroAttrDetailFrame.Instance.Miss * 100).ToString("F1") + "%)" + "[-]";
                            break;
                        case VALRORIO.AbilityType.shoot:
                            labels[1].text += "[33FF33]" + " (" + (HeroAttrDetailFrame.Instance.Shoot * 100).ToString("F1") + "%)" + "[-]";
                            break;
                        case VALRORIO.AbilityType.tenacity:
                            labels[1].text += "[33FF33]" + " (" + (HeroAttrDetailFrame.Instance.Tenacity * 100).ToString("F1") + "%)" + "[-]";
		                    break;
                    }
                }
                else
                {
                    labels[1].text = ((int)(Abi.value)).ToString();
                }
		    }
		}
		TableHeroAttritubes.Reposition();
	}
	
	void ShowArtifacts()
	{
        GoHeroArtiSection.SetActive(true);
		
		var cfg = App.Game.ConfigureMgr.GetWarriorConf(HeroAttrDetailFrame.Instance.HeroGid);
		
		// The artifact block is switched on only when the hero config lists composite artifacts,
		// and each artifact gid gets one item set up against the viewed hero.
		if(cfg.composites.Count > 0)
		{
			ArtifactObj.SetActive(true);
			
			foreach(int artifactGid in cfg.composites)
			{
				GameObject go = NGUITools.AddChild(ArtifactGrid, ArtifactItem);
				go.SetActive(true);
				
				config.PBHeroArtifactConf artifactConf = App.Game.ConfigureMgr.GetHeroArtifactConf(artifactGid);
				ArtifactComposeEffectItem composeItem = go.GetComponent<ArtifactComposeEffectItem>();
				composeItem.SetArtifact(artifactConf, HeroAttrDetailFrame.Instance.ViewHero);
			}
		}
	}
	
    void ShowDestiny()
    {
        List<int> equipIds = App.Game.ConfigureMgr.QueryHeroDestinyByHero(HeroAttrDetailFrame.Instance.HeroGid);
        // The destiny section is shown only when the hero has destiny equipment in the config;
        // otherwise it is hidden.
        if (equipIds.Count > 0)
        {
            GoHeroDestSection.SetActive(true);
            this.TableHeroDestiny.gameObject.RemoveAllChildren();
            foreach (int equipId in equipIds)
            {
                GameObject go = NGUITools.AddChild(this.TableHeroDestiny.gameObject, GoDestiny);
                go.SetActive(true);
                config.PBEquipConf conf = App.Game.ConfigureMgr.GetEquipConf(equipId);
                ArtifactComposeEffectItem item = go.GetComponent<ArtifactComposeEffectItem>();
                // The third argument is the instance id of the matching equipment the hero wears,
                // or 0 when it is not equipped.
                item.SetEquip(conf, HeroAttrDetailFrame.Instance.ViewHero, GetHeroEquipIdByGid(equipId));
            }
            TableHeroDestiny.Reposition();
        }
        else
        {
            GoHeroDestSection.SetActive(false);
        }
                

    }

    //获取弟子天命装备实例ID
    long GetHeroEquipIdByGid(int gid)
    {
        long equipId = 0;
        DataSysItem dataItem = App.Game.DataSysMgr.GetDataSys((int)DataSysType.DST_WAREHOUSE) as DataSysItem;
        // Checks equipment slots 0 to 4 and returns the first equipped item, id above zero, whose
        // warehouse entry has the given gid; 0 means no slot matched.
        for (int i = 0; i < 5; i++)
        {
            long id = GameLogicUtil.GetEquipId(HeroAttrDetailFrame.Instance.ViewHero, i);
            if (id > 0)
            {
                if (gid == dataItem.GetEquip(id).gid)
                {
                    equipId = id;
                    break;
                }
            }
        }
        
        return equipId;
    }
}
