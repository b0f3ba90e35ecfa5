/*
 * Holds a grid and a soldier item template, and registers its GameObject with CodeUpdateManager on
 * Awake.
 */
using UnityEngine;

public class XDataSoldierListWapper : MonoBehaviour
{
    public GameObject Grid;
    public GameObject SoldierItemObj;
    
    void Awake()
    {
        CodeUpdateManager.Instance.bind(GetType().Name, gameObject); 
    }
    
    // Use this for initialization
    void Start () {
    
    }
}
