/*
 * Shows a boss's name, level, description and title from its warrior config and loads its model
 * under BossModel. The loaded model is parked at local y 10000 until ShowModel moves it to the
 * origin. About 2.2 s after loading, it plays the first skill of the boss's monster skill config,
 * if one exists. When auto skilling is on, the frame closes itself one second after Start.
 */
using UnityEngine;
using LittleEmpire2;
using LittleEmpire2.UnityEx;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.Conf;
using rpc;
using config;
using LittleEmpire2.SkillPlayer;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.Utils;

public class BossInfoFrameWrapper : MonoBehaviour
{
    public GameObject BossModel;
    public UILabel BossName;
    public UILabel BossLevel;
    public UILabel BossDesc;
    public UILabel BossTitle;
    private GameObject heroGo;
    private float deAtime;
    // Use this for initialization
    void Start()
    {
        if(BattleMainFrameWapper.IsAutoSkilling)
        {
            TimingExtension.ExecuteLater(this, CloseUI, 1.0f);
        }
    }

    public void InitUI(InstanceLevelConfig.OpponentInfo Boss)
    {
        
        PBWarriorItemConf heroConf = App.Game.ConfigureMgr.GetWarriorConf(Boss.Gid);
        BossName.text = MultilanguageMgr.GetMutiText(heroConf.nameId);
        // Level is stored zero-based, so Level 0 shows as Lv.1.
        BossLevel.text = string.Format("Lv.{0}", Boss.Level + 1);
        BossDesc.text = MultilanguageMgr.GetMutiText(heroConf.descId);
        BossTitle.text = MultilanguageMgr.GetMutiText(heroConf.titleId);
        HeroModuleUIItem heroModel = new HeroModuleUIItem(Boss.Gid, 0, BossModel.transform, (GameObject go) =>
        {
            heroGo = go;
            heroGo.transform.localPosition = new Vector3(0, 10000, 0);
            Animator ani = go.GetComponent<Animator>();
            // AlwaysAnimate keeps the animator updating even while the model sits far from view at
            // y 10000.
            ani.cullingMode = AnimatorCullingMode.AlwaysAnimate;
            WarriorComp ux = go.AddComponent<WarriorComp>();
            go.AddComponent<HitEffectPlayer>();
            TimingExtension.ExecuteLater(this, () =>
            {
                PBHeroSkillConf monsterSkill = App.Game.ConfigureMgr.GetMonsterSkillConf(Boss.Gid);
                if(monsterSkill != null)
                { 
                    // Only skillinfo[0] is used, and the skill is played relative to BossModel
                    // rather than the loaded model.
                    PBSkillConf skillConfig = App.Game.ConfigureMgr.GetSkillConf(monsterSkill.skillinfo[0]);
                    LittleEmpire2.SkillPlayer.SkillPlayer sp1 = go.AddComponent<LittleEmpire2.SkillPlayer.SkillPlayer>();
                    sp1.StartSkill(skillConfig, BossModel, false);
                }
            }, 2.2f);

        }, heroConf.showBossUISize);
    }

    /// <summary>
    /// Does nothing until the model's load callback has stored heroGo.
    /// </summary>
    public void ShowModel()
    {
        if(heroGo != null)
        {
            heroGo.transform.localPosition = Vector3.zero;
        }
    }

    void CloseUI()
    {
         App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.BossInfoFrame, false);
    }

    /// <summary>
    /// When an XData component is present, its enabled flag and UI references replace the
    /// serialized ones.
    /// </summary>
    void Awake()
    {
        XDataBossInfoFrameWrapper xdata = base.GetComponent<XDataBossInfoFrameWrapper>();
        if (xdata != null)
        {
            base.enabled = xdata.enabled;
            BossModel = xdata.BossModel;
            BossName = xdata.BossName;
            BossLevel = xdata.BossLevel;
            BossDesc = xdata.BossDesc;
            BossTitle = xdata.BossTitle;
            deAtime = xdata.DeactiveTime;
        }
    }
}
