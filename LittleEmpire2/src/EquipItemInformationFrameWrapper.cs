/*
 * Fills the equipment detail panel from the data held by the EquipItemInformationFrame singleton:
 * the viewed equipment, the viewing hero and another hero's equipment list. RefreshEquipAtt sets
 * the icon, name and level, then resets scrolling. It then rebuilds three stacked sections in
 * order: the attribute rows, the suit section (title, member pieces and tier bonuses) and the
 * compose list. A running vertical position y is carried from one section to the next so each
 * starts below the one before it. Awake copies widget references from an
 * XDataEquipItemInformationFrameWrapper on the same object when one exists, so they are in place
 * before any refresh.
 */
using UnityEngine;
using System.Collections.Generic;
using LittleEmpire2;
using LittleEmpire2.UnityEx;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2.GameLogic.Conf.Extension;
using LittleEmpire2.GameLogic.DataSystem.Extension;

public class EquipItemInformationFrameWrapper : MonoBehaviour
{
	public UISprite	    		 		       	 Icon;						                                    //装备ICON
	public UISprite	    		 		       	 IconBackGound;				                                    //装备外框
	public UISprite	    		 		       	 IconBackGoundTex;			                                    //装备背景
	
	public UILabel				             	 EquipName;					                                    //装备名称
	public UILabel   		     	             Level;						                                    //装备等级
	public UILabel   		     	             LevelDistinct;				                                    //装备段位
	
	public UIGrid		     	         	     AttGrid;					                                    //属性table
	/// <summary>
	/// Template cloned once per attribute row; each clone's own UILabel takes the attribute name
	/// and its first child's UILabel takes the value text.
	/// </summary>
	public GameObject		     	     	     AttItem;					                                    //属性条目
	public GameObject	     	         	     ScrollPanel;				                                    //滚轮面板
	
	public GameObject	     	         	     SuitTitle;					                                    //属于套装标题
	public UIGrid	     		             	 SuitGrid;					                                    //属于套装装备列表
	public GameObject	     	         	     SuitEquipItem;				                                    //属于装备item
	
	public UIGrid	     	         	     	 SuitAttGrid;				                                    //属于套装属性列表
	/// <summary>
	/// Template cloned for suit bonus rows; its own UILabel holds the tier title and its first
	/// child's UILabel holds the bonus text, the same layout AttItem uses.
	/// </summary>
	public GameObject	     	         	     SuitAttItem;				                                    //属于套装属性item

    //装备合成
    public GameObject   EquipCompose;                                                           //装备合成（根节点 title +文本+tapbleRoot）
	public GameObject	ComposeTable;                                                           //装备合成图片tapble
	/// <summary>
	/// Added under ComposeTable once per compose entry; each clone must carry an
	/// ArtifactComposeEffectItem component.
	/// </summary>
	public GameObject	ComposeObj;	                                                            //装备合成图片
	
	void CloseUI()
	{
		App.Game.GUIFrameMgr.DeActive(GUIFrameID.EquipItemInformationFrame, false);
	}

	/// <summary>
	/// Rebuilds every dynamic part of the panel for the currently viewed equipment, reading all
	/// inputs from EquipItemInformationFrame.Instance, so that frame's viewEquip must be set before
	/// the call. When the equipment config for the gid is missing, it returns after the header and
	/// scroll reset, and the attribute, suit and compose sections keep whatever they showed before.
	/// </summary>
	public void RefreshEquipAtt()
	{
		var viewEquip =EquipItemInformationFrame.Instance.viewEquip;
		var viewHero = EquipItemInformationFrame.Instance.viewHero;
		var otherHeroAllEquips = EquipItemInformationFrame.Instance.otherHeroAllEquips;
		var isShowOtherHero = EquipItemInformationFrame.Instance.isShowOtherHero;

		//装备品质
		var equipQuality = viewEquip.GetEquipQuality();
		//Icon
		Icon.spriteName = viewEquip.GetEquipIconRes();
		IconBackGound.spriteName = UIUtils.GetEquipFrameByQuality(equipQuality);
		IconBackGoundTex.color = UIUtils.GetBackgroundTextureByQuality(equipQuality);

		//装备名称
		EquipName.text = viewEquip.GetEquipNameText();
		EquipName.color = viewEquip.GetEquipNameColor();
		
		//装备等级
		if (viewEquip.level == -1)
		{
			// A level of -1 means the equipment has no level to show, so both level labels are
			// blanked rather than showing "Lv.0".
			Level.text = string.Empty;
			LevelDistinct.text = string.Empty;
		}
		else
		{
			// Stored levels are zero-based, so level 0 displays as "Lv.1".
			Level.text = "Lv." + (viewEquip.level + 1);
			LevelDistinct.text = string.Format(MultilanguageMgr.GetMutiText("text_2059"), viewEquip.GetEquipDistinctLevel());
		}

		//向上滚动
		ScrollPanel.transform.localPosition = Vector3.zero;
		// The panel position and the clip offset are both zeroed so the view returns to the top
		// for the newly shown equipment.
		ScrollPanel.GetComponent<UIPanel>().clipOffset = Vector2.zero;
		var springPanel = ScrollPanel.GetComponent<SpringPanel>();
		if (null != springPanel)
		{
			// A SpringPanel still animating from earlier scrolling would keep moving the panel
			// after the reset, so it is stopped.
			springPanel.enabled = false;
		}

		//第一部分属性列表
		var equipGID = viewEquip.gid;
        config.PBEquipConf conf = App.Game.ConfigureMgr.GetEquipConf(equipGID);
		if(null==conf)return;
		// A suitId of 0 means the equipment belongs to no suit; this flag decides whether the suit
		// section and scrolling are shown.
		var suit = (conf.suitId != 0);
		
		Radical.DeactivateChildren(AttGrid.transform);
		// Rows from a previous refresh are cleared first so repeated calls do not stack duplicate
		// rows.
		NGUITools.DestroyChildren(AttGrid.transform);
	
		var starList = new List<string>();
		// Copy of the star attribute types. Entries that match a base attribute are removed inside
		// the first loop, so the second loop only adds star-only rows. Example: base [atk, def]
		// and star [atk, hp] give the rows atk (base+star), def and hp.
		starList.AddRange(viewEquip.GetStarConfAttrType());
		// Counts the rows created by both loops; the count sets how far down the suit section
		// starts.
		var attNumber = 0;                                      
		for (int i = 0; i < conf.attrList.Count; i++)
		{
			attNumber++;
            GameObject objAttInfo = GameObject.Instantiate(AttItem) as GameObject;
			objAttInfo.SetActive(true);
			objAttInfo.transform.parent = AttGrid.transform;
			objAttInfo.transform.localPosition = Vector3.zero;
			objAttInfo.transform.localScale = Vector3.one;
			//属性名称
            var attrConf = App.Game.ConfigureMgr.GetAttributeConf(conf.attrList[i].attrType);
			//属性值
            var attValueTemp = viewEquip.GetEquipConfAttrTypeValue(conf.attrList[i].attrType);

			if(starList.Contains(conf.attrList[i].attrType))
			{
				var attValueTemp1 = viewEquip.GetStarConfAttrTypeValue(conf.attrList[i].attrType);
				// When a star bonus exists for the same attribute type, it is summed into one row
				// instead of being shown as a separate line.
				attValueTemp = attValueTemp1 + attValueTemp;
				starList.Remove(conf.attrList[i].attrType);
			}
			objAttInfo.GetComponent<UILabel>().text = MultilanguageMgr.GetMutiText(attrConf.nameId);
            // The value label reads " + " followed by the attribute's formatted value.
            objAttInfo.transform.GetChild(0).GetComponent<UILabel>().text = " + " + attrConf.GetAblityValueStr(attValueTemp).ToString();
		}

		// Only star attributes that had no matching base attribute remain in the list at this
		// point.
		for (int i = 0; i < starList.Count; i++)
		{
			attNumber++;
			GameObject objAttInfo = GameObject.Instantiate(AttItem) as GameObject;
			objAttInfo.SetActive(true);
			objAttInfo.transform.parent = AttGrid.transform;
			objAttInfo.transform.localPosition = Vector3.zero;
			objAttInfo.transform.localScale = Vector3.one;
			//属性名称
            var attrConf = App.Game.ConfigureMgr.GetAttributeConf(starList[i]);
			//属性值
			var attValueTemp1 = viewEquip.GetStarConfAttrTypeValue(starList[i]);
			objAttInfo.GetComponent<UILabel>().text = MultilanguageMgr.GetMutiText(attrConf.nameId);
            objAttInfo.transform.GetChild(0).GetComponent<UILabel>().text = " + " + attrConf.GetAblityValueStr(attValueTemp1).ToString();
		}
		
		AttGrid.ForceReposition();
		starList.Clear();
		//属性列表显示完成后，是否显示属于列表
		var y = AttGrid.transform.localPosition.y - (AttGrid.cellHeight * attNumber); 
		
		SuitTitle.SetActive(suit);
		// Scrolling is enabled only when a suit section adds content below the attributes.
		ScrollPanel.GetComponent<UIScrollView>().enabled = suit;
        if (suit)
        {
            config.PBEquipSuitConf suitConf = App.Game.ConfigureMgr.GetEquipSuitConf(conf.suitId);
            // Gids of pieces counted as worn for this suit, taken from the other hero's equipment,
            // the viewing hero's worn suit pieces, or only the viewed piece when there is no hero.
            List<int> suitWaredList = new List<int>(); //穿戴的当前套装装备
            //other hero is compare  with his suit wared list buf with mine;
            if (isShowOtherHero)
            {
                suitWaredList = otherHeroAllEquips.FindAll((int e) =>
                {
                    return App.Game.ConfigureMgr.GetEquipConf(e).suitId == conf.suitId;
                });
            }
            else if (null != viewHero)
            {
                suitWaredList = GameLogicUtil.GetHeroWaredSuits(viewHero, conf.suitId);
            }
            else
            {
                suitWaredList.Add(viewEquip.gid);
            }

                // Passed to each suit piece item to decide how it shows the suit effect state.
                bool isSuitAddonActive = GameLogicUtil.IsSuitEffectActived(suitWaredList, viewEquip.gid);

                //装备
                HashSet<int> suitItemList = new HashSet<int>();
                for (int i = 0; i < suitWaredList.Count; i++)
                {
                    suitItemList.Add(suitWaredList[i]);
                }
                int count = suitItemList.Count;
                Radical.DeactivateChildren(SuitGrid.transform);
                NGUITools.DestroyChildren(SuitGrid.transform);
                // Suit bonus rows are placed by hand using actualHeight, so the grid component is
                // disabled to keep its own layout from moving them.
                SuitAttGrid.enabled = false;
                Radical.DeactivateChildren(SuitAttGrid.transform);
                NGUITools.DestroyChildren(SuitAttGrid.transform);

                // The title object must have a child named "belongSuitName" holding a UILabel.
                SuitTitle.transform.FindChild("belongSuitName").GetComponent<UILabel>().text =
                    MultilanguageMgr.GetMutiText(suitConf.nameId);
                SuitTitle.transform.localPosition = new Vector3(SuitTitle.transform.localPosition.x, y, SuitTitle.transform.localPosition.z);
                for (int i = 0; i < suitConf.equips.Count; i++)
                {
                    GameObject itemObj = GameObject.Instantiate(SuitEquipItem) as GameObject;
                    itemObj.SetActive(true);
                    itemObj.transform.parent = SuitGrid.transform;
                    itemObj.transform.localPosition = Vector3.zero;
                    itemObj.transform.localScale = Vector3.one;
                    // Each member piece gets its gid, whether it appears in the worn list, and the
                    // shared suit-effect flag.
                    itemObj.GetComponent<EquipSuitItem>().InitSuitItem(suitConf.equips[i], suitWaredList.Contains(suitConf.equips[i]), isSuitAddonActive);//所有装备信息、当前装备是否已穿戴
                }

                SuitGrid.ForceReposition();
                //套属性加成
                const float positionFromY = 0;
                var actualHeight = positionFromY;
                const float labelTitleHeight = 10;
                const float labelText = 3;
                // Addon i is the bonus for i + 2 pieces, so addons[0] is the 2-piece tier. Indices
                // stay aligned with tiers because skipped entries still use their own i.
                for (int i = 0; i < suitConf.addons.Count; i++)
                {
                    var bHasTitle = false;
                    var attrTypes = suitConf.addons[i].attrTypes;
                    var attrValues = suitConf.addons[i].attrValues;
                    // Entries with no attributes and no passive skill add no rows, but that tier
                    // number is still skipped rather than reused.
                    if (attrTypes.Count == 0 && suitConf.addons[i].passiveSkillId == 0)
                        continue;
                    for (int j = 0; j < attrTypes.Count; j++)
                    {
                        GameObject objSuit = GameObject.Instantiate(SuitAttItem) as GameObject;
                        objSuit.SetActive(true);
                        objSuit.transform.parent = SuitAttGrid.transform; ;
                        objSuit.transform.localPosition = new Vector3(0, actualHeight, 0);
                        objSuit.transform.localScale = Vector3.one;
                        var attrConf = App.Game.ConfigureMgr.GetAttributeConf(attrTypes[j]);
						var label1 = objSuit.GetComponent<UILabel>();
                        // Only the first attribute row of a tier shows the tier title; the title
                        // label on the other rows is disabled so they line up under it.
                        if (j == 0)
                        {
							label1.enabled = true;
                            label1.text = string.Format(MultilanguageMgr.GetMutiText("text_2047"),
                                (i + 2).ToString());
                            bHasTitle = true;
                        }
                        else
                        {
							label1.enabled = false;
                        }
                        var description = attrConf.GetAblityInfo(attrValues[j]);
                        var label2 = objSuit.transform.GetChild(0).GetComponent<UILabel>();
                        label2.text = description;
                        // Each row moves the next one down by its label height plus the group gap.
                        // Example: a 20-high label moves actualHeight from 0 to -30.
                        actualHeight -= label2.height;
                        actualHeight -= labelTitleHeight;

                        // A tier is highlighted once enough distinct pieces are worn. Example: 3
                        // distinct pieces highlight addons[0] and addons[1].
                        if (suitItemList.Count >= i + 2)
                        {
							label1.color = new Color(0.5647059f, 0.36078432f, 0.10980392f);
                            label2.color = new Color(0.5647059f, 0.36078432f, 0.10980392f);
                        }
                    }
                    // A passive skill adds two rows: its name and display level (stored level +
                    // 1), then its upgrade description. The tier title appears on the name row
                    // only if no attribute row already carried it.
                    if (suitConf.addons[i].passiveSkillId != 0)
                    {
                        var objSuit = GameObject.Instantiate(SuitAttItem) as GameObject;
                        objSuit.SetActive(true);
                        objSuit.transform.parent = SuitAttGrid.transform; ;
                        objSuit.transform.localPosition = new Vector3(0, actualHeight, 0);
                        objSuit.transform.localScale = Vector3.one;
						var label1 = objSuit.GetComponent<UILabel>();
                        if (bHasTitle == false)
                        {
							label1.enabled = true;
                            label1.text = string.Format(MultilanguageMgr.GetMutiText("text_2047"),
                                (i + 2).ToString());
                        }
                        else
                        {
							label1.enabled = false;
                        }
                        var skillConf = App.Game.ConfigureMgr.GetSkillConf(suitConf.addons[i].passiveSkillId);
                        var description = MultilanguageMgr.GetMutiText(skillConf.nameId) +
                                          " Lv." + (suitConf.addons[i].passiveSkillLv + 1);
                        var label2 = objSuit.transform.GetChild(0).GetComponent<UILabel>();
                        label2.text = description;
                        actualHeight -= label2.height;
                        // The smaller gap keeps the skill name close to its description row.
                        actualHeight -= labelText;

                        objSuit = GameObject.Instantiate(SuitAttItem) as GameObject;
                        objSuit.SetActive(true);
                        objSuit.transform.parent = SuitAttGrid.transform; ;
                        objSuit.transform.localPosition = new Vector3(0, actualHeight, 0);
                        objSuit.transform.localScale = Vector3.one;
                        var label3 = objSuit.GetComponent<UILabel>();
						// The description row never shows a title, so its title label is disabled
						// and is left out of the highlight below.
						label3.enabled = false;
                        description = skillConf.GetLvUpDescription(suitConf.addons[i].passiveSkillLv);
                        var label4 = objSuit.transform.GetChild(0).GetComponent<UILabel>();
                        label4.text = description;
                        actualHeight -= label4.height;
                        actualHeight -= labelTitleHeight;

                        if (suitItemList.Count >= i + 2)
                        {
							label1.color = new Color(0.5647059f, 0.36078432f, 0.10980392f);
                            label2.color = new Color(0.5647059f, 0.36078432f, 0.10980392f);
                            label4.color = new Color(0.5647059f, 0.36078432f, 0.10980392f);
                        }
                    }
                }
                // The compose section's start becomes the title's y plus the bonus grid's local y
                // plus the accumulated height. Without a suit, y stays at the value taken from the
                // attribute rows.
                var suitBaseY = SuitTitle.transform.localPosition.y + SuitAttGrid.transform.localPosition.y;
                suitBaseY += actualHeight;
                y = suitBaseY;
            }
		
        //装备合成
        List<config.PBHeroEquipConf> heroEquipConfs = App.Game.ConfigureMgr.QueryHeroEquipConfByEquip(viewEquip.gid);
        if (heroEquipConfs.Count > 0)
        {
            ComposeTable.RemoveAllChildren();
            EquipCompose.SetActive(true);
            Vector3 localPos = EquipCompose.transform.localPosition;
            // Places the compose block at the running y so it sits under whichever section came
            // last.
            localPos.y = y;
            EquipCompose.transform.localPosition = localPos;
            foreach (var item in heroEquipConfs)
            {
                var composeItem = NGUITools.AddChild(ComposeTable, ComposeObj);
                composeItem.SetActive(true);
                var suitGo = composeItem.GetComponent<ArtifactComposeEffectItem>();
                suitGo.SetHeroEquip(item);
                if (viewHero != null)
                {
                    // The first flag is set when the entry belongs to a different hero, the second
                    // when the equipment's star is below the required star level.
                    suitGo.SetGrey((viewHero.gid != item.heroId), (viewEquip.star < item.needStarLv));//英雄id,装备星级
                }
                else
                {
                    // With no viewing hero, both grey flags are set for every entry.
                    suitGo.SetGrey(true, true);
                }
            }
            // UITable lays out the newly added children on its next update rather than
            // immediately.
            ComposeTable.GetComponent<UITable>().repositionNow = true;
        }
        else
        {
            EquipCompose.SetActive(false);
        }
    }

	/// <summary>
	/// When the XData component exists, this component's enabled state and every widget reference
	/// are copied from it; otherwise the serialized fields are kept.
	/// </summary>
	void Awake ()
	{
		var xDataWrapper = gameObject.GetComponent<XDataEquipItemInformationFrameWrapper>();
		
		if (null != xDataWrapper)
		{
			enabled = xDataWrapper.enabled;
			
			Icon = xDataWrapper.Icon;
			IconBackGound = xDataWrapper.IconBackGound;
			IconBackGoundTex = xDataWrapper.IconBackGoundTex;
			EquipName = xDataWrapper.EquipName;
			Level = xDataWrapper.Level;
			LevelDistinct = xDataWrapper.LevelDistinct;
			AttGrid = xDataWrapper.AttGrid;
			AttItem = xDataWrapper.AttItem;
			ScrollPanel = xDataWrapper.ScrollPanel;
			SuitTitle = xDataWrapper.SuitTitle;
			SuitGrid = xDataWrapper.SuitGrid;
			SuitEquipItem = xDataWrapper.SuitEquipItem;
			SuitAttGrid = xDataWrapper.SuitAttGrid;
			SuitAttItem = xDataWrapper.SuitAttItem;
			EquipCompose = xDataWrapper.EquipCompose;
			ComposeTable = xDataWrapper.ComposeTable;
			ComposeObj = xDataWrapper.ComposeObj;
		}
	}
}
