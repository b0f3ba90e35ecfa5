/*
 * Holds a grid and its recruitment item template, and registers its GameObject with
 * CodeUpdateManager on Awake.
 */
using UnityEngine;

public class XDataRecruitmentListWapper : MonoBehaviour
{
    public GameObject Grid;
    public GameObject RecruitmentItemObj;
    
    void Awake()
    {
        CodeUpdateManager.Instance.bind(GetType().Name, gameObject); 
    }
    
    // Use this for initialization
    void Start () {
    
    }
}
