/*
 * Shows one soldier or hero entry by name in a battle list. Heroes are looked up by instance id in
 * the warrior data system and start with a count of "1". RefreshNum later replaces that count with
 * the value in BattleMainFrame.CarryedHeros.
 */
using LittleEmpire2;
using LittleEmpire2.GameLogic.DataSystem.Extension;
using view;
using config;
using LittleEmpire2.GameLogic.UI;

using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.DataSystem;
using UnityEngine;

public class BattleSoldierItem : MonoBehaviour
{
    bool isHero;
    long ID;
    int GID;
    public GameObject nameLabel;
    public GameObject Num;
    public GameObject textureUI;

    void Start()
    {

    }

    void Update()
    {

    }

   
    /// <summary>
    /// Non-hero entries take their name from the warrior config by gid. The Num label is left
    /// untouched.
    /// </summary>
    void InitItemID(int gid)
    {
        isHero = false;
        GID = gid;
        PBWarriorItemConf confItem = App.Game.ConfigureMgr.GetWarriorConf(GID);

        UILabel lblname = nameLabel.GetComponent<UILabel>();
        lblname.text = MultilanguageMgr.GetMutiText(confItem.nameId);
    }

    void InitHeroID(long id)
    {
        isHero = true;
        ID = id;
        var wdSys = App.Game.DataSysMgr.GetDataSys((int)DataSysType.Warrior) as DataSysWarrior;
        var xHero = wdSys.GetHero(ID);
        // GID is copied from the hero instance, so hero and non-hero entries both end up with a
        // config gid.
        GID = xHero.gid;

        UILabel lblname = nameLabel.GetComponent<UILabel>();
        lblname.text = xHero.GetName();


        UILabel lblNum = Num.GetComponent<UILabel>();
        lblNum.text = "1";

    }

    void RefreshNum()
    {
        UILabel lblNum = Num.GetComponent<UILabel>();
        // Applies to heroes only, and only when their id is a key in CarryedHeros. Otherwise the
        // label keeps its previous text.
        if (isHero && BattleMainFrame.CarryedHeros.ContainsKey(ID))
        {
            lblNum.text = BattleMainFrame.CarryedHeros[ID].ToString();
        }
        
    }
}
