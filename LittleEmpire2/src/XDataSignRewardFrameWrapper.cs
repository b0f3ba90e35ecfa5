/*
 * Holds a sign count label and a grid with its item template, and registers with CodeUpdateManager
 * on Awake.
 */
using UnityEngine;

public class XDataSignRewardFrameWrapper : MonoBehaviour
{
    public UILabel SignCount;
    public GameObject Grid;
    public GameObject SignItem;

    void Awake()
    {
        CodeUpdateManager.Instance.bind(GetType().Name, gameObject); 
    }
    
    // Use this for initialization
    void Start () {
    
    }
}
