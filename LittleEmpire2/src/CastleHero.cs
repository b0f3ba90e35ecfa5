/*
 * Shows a hero's name, level and icon from a PBViewHero. Awake can take the three widget objects
 * from an XDataCastleHero on the same GameObject.
 */
using UnityEngine;
using LittleEmpire2;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.DataSystem.Extension;
using config;
using view;
using LittleEmpire2.UnityEx;

public class CastleHero : MonoBehaviour
{
    public PBViewHero Info;
    public GameObject NameLabel;
    public GameObject LevelLabel;
    public GameObject Icon;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    private void InitCastleHero(PBViewHero In) 
    {
        PBWarriorItemConf Cfg = App.Game.ConfigureMgr.GetHeroConf(In);
        string Name = In.GetName();

        UILabel lab = NameLabel.GetComponent<UILabel>();
        lab.text = Name;


        lab = LevelLabel.GetComponent<UILabel>();
        // The level is shown one higher than stored, so level 0 displays as Lv1.
        lab.text = "Lv" + (In.level + 1);


        UISprite texture = Icon.GetComponent<UISprite>();
        // The icon sprite name comes from the warrior config for the hero's gid, cast to int.
        PBWarriorItemConf WarriorConf = App.Game.ConfigureMgr.GetWarriorConf((int)In.gid);
        texture.spriteName = WarriorConf.icon;
    }
	/// <summary>
	/// If an XDataCastleHero is present, its enabled state and the three widget references replace
	/// this component's; Info is left untouched.
	/// </summary>
	void Awake()
	{
		XDataCastleHero xDataCastleHero = GetComponent<XDataCastleHero>();
		if (xDataCastleHero != null)
		{
			enabled = xDataCastleHero.enabled;
			NameLabel = xDataCastleHero.NameLabel;
			LevelLabel = xDataCastleHero.LevelLabel;
			Icon = xDataCastleHero.Icon;
		}
	}
}
