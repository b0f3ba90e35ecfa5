/*
 * Draws one equipment for the gem inlay screen. InitUI sets the icon, quality frame, name, level,
 * stars and attribute lines. It then walks the gem slots, asking
 * EquipInformationFrameWapper.GetSlotGem for each slot's gem gid and state, and that state decides
 * which of the gem picture, inlay button and unload button show. Awake takes the scene references
 * from the XData component beforehand.
 */
using UnityEngine;
using view;
using LittleEmpire2;
using LittleEmpire2.GameLogic.Conf.Extension;
using LittleEmpire2.GameLogic.DataSystem.Extension;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.Utils;

/// <summary>
/// Screen logic of the gem inlay frame: the equipment with its attributes and gem slots. A slot's inlay button
/// shows while a held gem can go in, its unload button while it holds one; both buttons send their slot to
/// GemInlayFrame.
/// </summary>
public class GemInlayFrameWrapper : MonoBehaviour
{
    public UISprite Icon;
    public UISprite IconBackGound;
    public UISprite IconBackGoundTex;
    public UILabel EquipName;
    public UILabel Level;
    public UILabel[] Atts;
    public GameObject Star;
    public GameObject StarParent;
    public GameObject[] GemSlots;
    public UILabel[] GemAtts;
    public GameObject[] InlayButtons;
    public GameObject[] UnloadButtons;

    /// <summary>
    /// Needs an equipment config for viewEquip.gid; its attribute list and gemSlot count drive the
    /// rows below.
    /// </summary>
    public void InitUI(PBViewEquip viewEquip)
    {
        config.PBEquipConf equipConf = App.Game.ConfigureMgr.GetEquipConf(viewEquip.gid);
        int quality = viewEquip.GetEquipQuality();
        Icon.spriteName = viewEquip.GetEquipIconRes();
        IconBackGound.spriteName = UIUtils.GetEquipFrameByQuality(quality);
        IconBackGoundTex.color = UIUtils.GetBackgroundTextureByQuality(quality);
        EquipName.text = viewEquip.GetEquipNameText();
        EquipName.color = viewEquip.GetEquipNameColor();
        // Level 0 reads Lv.1, as on the equipment list screen.
        Level.text = "Lv." + (viewEquip.level + 1).ToString();
        UIUtils.CreateStarsByQuality(quality, StarParent.transform, Star, GameItem.starDisRate);
        for (int i = 0; i < Atts.Length; i++)
        {
            // Labels past the config's attribute list are cleared. For example, with 3 labels and
            // 2 attributes the third label is emptied. Each shown line formats the equipment's own
            // value for that attribute type.
            string attrType = i < equipConf.attrList.Count ? equipConf.attrList[i].attrType : null;
            Atts[i].text = attrType != null ? App.Game.ConfigureMgr.GetAttributeConf(attrType).GetAblityInfo(viewEquip.GetEquipConfAttrTypeValue(attrType)) : string.Empty;
        }

        // Slots past the equipment's gemSlot are hidden; child 0 of a slot shows the gem it holds.
        for (int i = 0; i < GemSlots.Length; i++)
        {
            // GemAtts, InlayButtons and UnloadButtons are indexed alongside GemSlots, so they must
            // be at least as long.
            GemSlots[i].SetActive(i < equipConf.gemSlot);
            // GetSlotGem fills state together with the gid it returns, and every button choice
            // below reads only this state.
            XDataGemInlayItem.EGemSoltCurState state;
            config.PBGemConf gemConf = App.Game.ConfigureMgr.GetGemConf(EquipInformationFrameWapper.GetSlotGem(viewEquip, i, out state));
            // The gem picture and its text show only when the slot holds a gem and its config is
            // found.
            bool inlayed = state == XDataGemInlayItem.EGemSoltCurState.eAlreadyInlayed && gemConf != null;
            GemSlots[i].transform.GetChild(0).gameObject.SetActive(inlayed);
            if (inlayed)
            {
                GemSlots[i].transform.GetChild(0).GetComponent<UISprite>().spriteName = gemConf.icon;
            }
            GemAtts[i].text = inlayed ? MultilanguageMgr.GetMutiText(gemConf.description) : string.Empty;
            // The inlay button also shows when the equipment's level is too low. The confirmation
            // frame then shows the level requirement and hides its own inlay button.
            InlayButtons[i].SetActive(state == XDataGemInlayItem.EGemSoltCurState.eCanInlay || state == XDataGemInlayItem.EGemSoltCurState.eLevelNotEnough);
            UnloadButtons[i].SetActive(state == XDataGemInlayItem.EGemSoltCurState.eAlreadyInlayed);
        }
    }

    private void Awake()
    {
        // References come from the XData component when it is present; otherwise the serialized
        // ones stay.
        XDataGemInlayFrameWrapper data = GetComponent<XDataGemInlayFrameWrapper>();
        if (data != null)
        {
            this.enabled = data.enabled;
            this.Icon = data.Icon;
            this.IconBackGound = data.IconBackGound;
            this.IconBackGoundTex = data.IconBackGoundTex;
            this.EquipName = data.EquipName;
            this.Level = data.Level;
            this.Atts = data.Atts;
            this.Star = data.Star;
            this.StarParent = data.StarParent;
            this.GemSlots = data.GemSlots;
            this.GemAtts = data.GemAtts;
            this.InlayButtons = data.InlayButtons;
            this.UnloadButtons = data.UnloadButtons;
        }
    }
}
