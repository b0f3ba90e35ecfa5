/*
 * Displays one hero in a selection list and reports clicks as a SelectHeroInInherit message
 * carrying the hero ID. Awake copies the object references and ID from an XDataHeroInheritItem on
 * the same object. InitHeroItem then fills the name, level, icon and quality frame from warrior
 * data and configuration looked up by that ID.
 */
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.DataSystem.Extension;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.Utils;
using UnityEngine;
using view;

// This code is only for viewing Hero item in list!
public class HeroInheritItem : MonoBehaviour
{

    public long ID;
    public GameObject Name;    
    public GameObject Quality;
    public GameObject Level;
    public GameObject Icon;

    // Use this for initialization
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {

    }

    void InitHeroItem(long heroID)
    {
        ID = heroID;
        DataSysWarrior data = LittleEmpire2.App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_WARRIOR) as DataSysWarrior;
        PBViewHero hero = data.GetHero(heroID);

        config.PBWarriorItemConf conf = LittleEmpire2.App.Game.ConfigureMgr.GetWarriorConf(hero.gid);
        
        Name.GetComponent<UILabel>().text = hero.GetName();
        // The stored level is shown one higher, so level 4 displays "Lv.5".
        Level.GetComponent<UILabel>().text = "Lv." + (hero.level + 1);
        Icon.GetComponent<UISprite>().spriteName = conf.icon;

        UISprite a = Quality.GetComponent<UISprite>();

        if(null != a)
        {
            // Qualities 4 and 5 share the purple frame; any other value leaves the sprite name
            // unchanged.
            switch (conf.GetQuality())
            {
                case 1:
                    a.spriteName = "panel_white";
                    break;
                case 2:
                    a.spriteName = "panel_green";
                    break;
                case 3:
                    a.spriteName = "panel_blue";
                    break;
                case 4:
                case 5:
                    a.spriteName = "panel_purple";
                    break;
            }
           
        }

    }

    void OnClick()
    {
        QuickParamMsg quiMsg = new QuickParamMsg("SelectHeroInInherit");
		// Sends whichever ID was set last, either by InitHeroItem or copied in Awake.
		quiMsg._long = ID;
        LittleEmpire2.App.Game.GUIFrameMgr.GUIMsgMgr.SendMsg(quiMsg);
    }

    /// <summary>
    /// Builds a name by appending the number, so 3 gives "Quality3".
    /// </summary>
    string IDtoQuality(int id)
    {
        return "Quality" + id;
    }

    void Awake()
    {
        XDataHeroInheritItem data = GetComponent<XDataHeroInheritItem>();
        if (data != null)
        {
            enabled = data.enabled;

            ID = data.ID;
            Name = data.Name;
            Quality = data.Quality;
            Level = data.Level;
            Icon = data.Icon;
        }
    }
}
