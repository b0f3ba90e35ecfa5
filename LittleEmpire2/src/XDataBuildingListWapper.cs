/*
 * Holds the building list grid, its item template and the base, barrack and ornament tabs; Awake
 * binds the GameObject to CodeUpdateManager by class name.
 */
using UnityEngine;

public class XDataBuildingListWapper : MonoBehaviour
{
    public GameObject Grid;
    public GameObject BuildingItemObj;
    public GameObject TabBase;
    public GameObject TabBarrack;
    public GameObject TabOrnament;
    // Use this for initialization
    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }

    void Start()
    {

    }
}
