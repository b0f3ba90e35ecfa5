/*
 * Holds money and description labels for a red-packet result frame, and registers with
 * CodeUpdateManager on Awake.
 */
using UnityEngine;

public class XDataRedPacketGetFrameWrapper : MonoBehaviour
{
    public UILabel MoneyNum;
    public UILabel Desc;
    
    void Awake()
    {
        CodeUpdateManager.Instance.bind(GetType().Name, gameObject); 
    }
    
    // Use this for initialization
    void Start () {
    
    }
}
