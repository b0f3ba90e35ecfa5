/*
 * Displays a hero's name and four name/description label pairs. Awake takes every label reference
 * and the enabled flag from an XDataHeroGroupItem component on the same object. InitHeroGroupItem
 * stores the hero, looks up its warrior config and the warrior data system, writes the hero's
 * name, and hides and greys all four pairs.
 */
using log4net;
using UnityEngine;
using UnityEngine.Collections;





using LittleEmpire2.GameLogic.UI.Extension;
using LittleEmpire2.GameLogic.UI.LogicFrame;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2.GameLogic.DataSystem.Extension;
using rpc;
using config;
using view;





public class HeroGroupItem : MonoBehaviour
{
    /// <summary>
    /// Hero passed to InitHeroGroupItem. The warrior config lookup uses its gid.
    /// </summary>
    PBViewHero Info;
    public UILabel Name;
    public UILabel Name1;
    public UILabel Desc1;
    public UILabel Name2;
    public UILabel Desc2;
    public UILabel Name3;
    public UILabel Desc3;
    public UILabel Name4;
    public UILabel Desc4;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// After this runs only Name has text. All eight pair labels are inactive and tinted with the
    /// same grey, so they show nothing until other code activates them.
    /// </summary>
    void InitHeroGroupItem(PBViewHero Hero)
    {
        Info = Hero;
        Color grey = new Color(0.69803923f, 0.69803923f, 0.69803923f);
        var warriorConf = LittleEmpire2.App.Game.ConfigureMgr.GetWarriorConf(Info.gid);
        Name.text = Hero.GetName();
        Name1.gameObject.SetActive(false);
        Desc1.gameObject.SetActive(false);
        Name1.color = grey;
        Desc1.color = grey;
        Name2.gameObject.SetActive(false);
        Desc2.gameObject.SetActive(false);
        Name2.color = grey;
        Desc2.color = grey;
        Name3.gameObject.SetActive(false);
        Desc3.gameObject.SetActive(false);
        Name3.color = grey;
        Desc3.color = grey;
        Name4.gameObject.SetActive(false);
        Desc4.gameObject.SetActive(false);
        Name4.color = grey;
        Desc4.color = grey;
        var db = LittleEmpire2.App.Game.DataSysMgr.GetDataSys(200) as LittleEmpire2.GameLogic.DataSystem.DataSysWarrior;
        int i = 0;
        Color low = new Color(1.0f, 0.7176471f, 0.3647059f);
    }

    /// <summary>
    /// When the XData component is present every label is replaced by its reference, otherwise the
    /// serialized values stay.
    /// </summary>
    void Awake()
    {
        XDataHeroGroupItem xData = this.gameObject.GetComponent<XDataHeroGroupItem>();
        if (xData != null)
        {

            this.enabled = xData.enabled;
            Name = xData.Name;
Name1 = xData.Name1;
Desc1 = xData.Desc1;
Name2 = xData.Name2;
Desc2 = xData.Desc2;
Name3 = xData.Name3;
Desc3 = xData.Desc3;
Name4 = xData.Name4;
Desc4 = xData.Desc4;
        }
    }

}
