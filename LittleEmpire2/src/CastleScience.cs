/*
 * Fills a castle science entry's name and level labels from the tech configuration and the user's
 * tech data. Awake may first replace the serialized label references with those held by an
 * attached XDataCastleSciene-style companion, XDataCastleScience.
 */
using UnityEngine;
using LittleEmpire2;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.UI;
using view;
using rpc;
using config;
using LittleEmpire2.GameLogic.DataSystem;


public class CastleScience : MonoBehaviour
{
    public int ScienceId = 0;

    public GameObject NameLabel = null;
    public GameObject LevelLabel = null;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// The name comes from the tech configuration for Id. The level comes from the user data system
    /// and is shown one higher than stored, so a stored level of 0 displays as "Lv1".
    /// </summary>
    void InitCastleScience(int Id)
    {
        PBTechConf Conf = LittleEmpire2.App.Game.ConfigureMgr.GetTechConf(Id);
        UILabel label = NameLabel.GetComponent<UILabel>();
        label.text = MultilanguageMgr.GetMutiText(Conf.nameId);

        label = LevelLabel.GetComponent<UILabel>();
        DataSysUser sysuser = App.Game.DataSysMgr.GetDataSys((int)GlobalType.User) as DataSysUser;

        int techLevel = sysuser.GetTechProductLevel(Id);
        label.text = "Lv" + (techLevel + 1);
    }

    /// <summary>
    /// Awake runs before Start. When an XDataCastleScience is attached, its enabled flag and fields
    /// overwrite this component's own values.
    /// </summary>
    void Awake()
    {
         XDataCastleScience XData = GetComponent<XDataCastleScience>();

        if(XData != null)
        {
            enabled = XData.enabled;
            ScienceId = XData.ScienceId;
            NameLabel = XData.NameLabel;
            LevelLabel = XData.LevelLabel;
        }
    }
}
