/*
 * Holds equipment decompose content, weapon, helmet, armor, decoration and gem objects, icons,
 * gold and a material map. Awake binds to CodeUpdateManager.
 */
using UnityEngine;
using System.Collections.Generic;

public class XDataEquipDecomposeFrameWrapper : MonoBehaviour
{
    public const int MaterialSize = 4;
    public GameObject content;
    public GameObject Weapon;
    public GameObject Helmet;
    public GameObject Armor;
    public GameObject Decoration;
    public GameObject Gem;
    public GameObject[] Icons;
    public GameObject Gold;
    /// <summary>
    /// Not serialized by Unity, so it is empty at each load.
    /// </summary>
    public Dictionary<int, int> MaterialDataDic = new Dictionary<int, int>();
    void Awake()
    {
        CodeUpdateManager.Instance.bind(GetType().Name, gameObject);
    }

	// Use this for initialization
	void Start () {
	
	}
}
