/*
 * Shows one equipment legend config: its icon, quality frame and background tint, a level icon, up
 * to three attribute lines and a level label. Awake copies the view references from an XData
 * component on the same object when one exists. Assigning EquipRefineConf stores the config and
 * redraws at once through updateFacade.
 */
using UnityEngine;
using LittleEmpire2.GameLogic.UI.Extension;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2.GameLogic.Conf.Extension;

using config;
using view;

public class EquipRefineItem : MonoBehaviour {
  public UISprite SpICON;
  public UISprite SpFrame;
  public UISprite SpTexture;
  public UISprite SpLevelICON;
  public UILabel LabAtts1;
  public UILabel LabAtts2;
  public UILabel LabAtts3;
  public UILabel LabLevel;
    // Use this for initialization
    void Awake()
    {
        XDataEquipRefineItem data = GetComponent<XDataEquipRefineItem>();
        if (data != null)
        {
            enabled = data.enabled;
            SpICON = data.SpICON;
            SpFrame = data.SpFrame;
            SpTexture = data.SpTexture;
            SpLevelICON = data.SpLevelICON;
            LabAtts1 = data.LabAtts1;
            LabAtts2 = data.LabAtts2;
            LabAtts3 = data.LabAtts3;
            LabLevel = data.LabLevel;
        }
    }
    PBEquipLegendConf mConf;
    public PBEquipLegendConf EquipRefineConf
    {
        get
        {
            return mConf;
        }
        set
        {
            this.mConf = value;
            updateFacade();
        }
    }

    private void updateFacade()
    {
        // The config's gid, cast to GlobalType, supplies both the icon and the quality used for
        // the frame and the background.
        SpICON.SetSpriteNameByGlobalType((GlobalType)EquipRefineConf.gid);

        GlobalType globalType = (GlobalType)EquipRefineConf.gid;
        SpFrame.spriteName = UIUtils.GetUserPlayerFrameByQuality(globalType.GetQuality(0).Value);
        SpTexture.color = UIUtils.GetBackgroundTextureByQuality(globalType.GetQuality(0).Value);

        // The level icon is chosen by legendLv.
        SpLevelICON.spriteName = UIUtils.GetEquipRefineICONByLevel(EquipRefineConf.legendLv);
        // The attribute and level labels may be left unset and are then skipped, while the four
        // sprites are always written. Attribute lines use indices 0, 1 and 2.
        if (LabAtts1 != null)
        {
            LabAtts1.text = EquipRefineConf.GetAttributeStr(0, true);
        }
        if (LabAtts2 != null)
        {
            LabAtts2.text = EquipRefineConf.GetAttributeStr(1, true);
        }
        if (LabAtts3 != null)
        {
            LabAtts3.text = EquipRefineConf.GetAttributeStr(2, true);
        }
        if (LabLevel != null)
        {
            LabLevel.text = EquipRefineConf.GetLevelString();
        }

    }


}
