/*
 * Holds a box item object and its grid for the city main UI, and binds its GameObject to
 * CodeUpdateManager in Awake.
 */
using UnityEngine;
using LittleEmpire2.GameLogic;
using LittleEmpire2.Base.InfiniteList;

public class XDataCityMainUIWrapper : MonoBehaviour
{
    public GameObject BoxItemObj;
    public GameObject Grid;
    // Use this for initialization
    void Awake()
    {
        CodeUpdateManager.Instance.bind(GetType().Name, gameObject);
    }
    void Start()
    {
    }
}
