/*
 * Holds references for an equipment decomposition view: five equipment slot objects, material
 * icons, a gold object and a gid-to-count material map. Awake copies all of them from the XData
 * companion component when one is present.
 */
using System.Collections.Generic;
using UnityEngine;
using LittleEmpire2;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.UI.LogicFrame;
using config;
using LittleEmpire2.GameLogic.DataSystem;

public class EquipDecomposeFrameWrapper : MonoBehaviour
{
    public const int MaterialSize = 4;

    public GameObject content;


    public GameObject Weapon;
    public GameObject Helmet;
    public GameObject Armor;
    public GameObject Decoration;
    public GameObject Gem;

    public class IconData
    {
        public int gid;
        public int count;
    }

    /// <summary>
    /// Maps material gid to the count the decomposition gives.
    /// </summary>
    public Dictionary<int, int> MaterialDataDic = new Dictionary<int, int>();//分解获得素材(gid,count)

    public GameObject[] Icons;
    public GameObject Gold;

    #region Mono函数

    void Start()
    {
    }

    void Update()
    {
    }

    #endregion

    void AddNewEquip(int gid)
    {
    }

    #region Mono函数

    void Awake()
    {
        XDataEquipDecomposeFrameWrapper data = GetComponent<XDataEquipDecomposeFrameWrapper>();
        if (data != null)
        {
            enabled = data.enabled;
            #region xData中取出来的字段
            content = data.content;
            Weapon = data.Weapon;
            Helmet = data.Helmet;
            Armor = data.Armor;
            Decoration = data.Decoration;
            Gem = data.Gem;
            // This takes the dictionary reference itself, so this component and the data component
            // share one map.
            MaterialDataDic = data.MaterialDataDic;
            Icons = data.Icons;
            Gold = data.Gold;
            #endregion
        }
    }

    #endregion
}
