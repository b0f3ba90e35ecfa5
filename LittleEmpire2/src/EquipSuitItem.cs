/*
 * Draws one slot of an equipment suit. InitSuitItem stores the gid and the worn flag, then shows
 * the equipment's icon, quality frame and background. It grays all three when the piece is not
 * worn and hides Effect. Clicking a slot that is not worn opens GUI frame 142 on the matching
 * equipment fragment config.
 */
using UnityEngine;
using LittleEmpire2.GameLogic.UI.Utils;
using config;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.LogicFrame;

public class EquipSuitItem : MonoBehaviour 
{
    public UISprite Icon;
    public UISprite BackFrame;
    public UISprite BackTex;
    public GameObject Effect;

    private int equipGid;
    private bool alreadyWare;
  // Use this for initialization
  
    void Awake()
    {
        XDataEquipSuitItem data = GetComponent<XDataEquipSuitItem>();
        if (data != null)
        {
            enabled = data.enabled;
            Icon = data.Icon;
            BackFrame = data.BackFrame;
            BackTex = data.BackTex;
            Effect = data.Effect;

        }
    }
  void Start ()
  {
   
  }

  public void InitSuitItem(int gid,bool alreadyWare,bool effectOn)
  {
      //初始化数据
      this.alreadyWare = alreadyWare;
      this.equipGid = gid;

      //获取装备配置
      PBEquipConf equipConf = LittleEmpire2.App.Game.ConfigureMgr.GetEquipConf(gid);
      // The gid and the worn flag are stored before this check, so clicks still act on them when
      // no config exists.
      if (equipConf == null)
      {
          return;
      }

      Icon.spriteName = equipConf.icon;
      BackFrame.spriteName = UIUtils.GetEquipFrameByQuality(equipConf.quality);
      BackTex.color = UIUtils.GetBackgroundTextureByQuality(equipConf.quality);
      if (!alreadyWare)
      {
          Icon.color = Color.gray;
          BackFrame.color = Color.gray;
          BackTex.color = Color.gray;
      }

      Effect.SetActive(false);
  }

  void OnClick() 
  {
      if (!alreadyWare)
      {
          ArtifactAdventureListFrame frame = (ArtifactAdventureListFrame)LittleEmpire2.App.Game.GUIFrameMgr.GetFrame(142);
          // The fragment config id is the equipment gid plus 3000000, so 1234 gives 3001234.
          frame.SetEquipFragmentConfig(LittleEmpire2.App.Game.ConfigureMgr.GetEquipFragmentConf(equipGid + 3000000));
          LittleEmpire2.App.Game.GUIFrameMgr.Active(142);
      }
  }
}
