/*
 * Holds title, amount, sender, text, current-money and max-amount labels for sending a red packet,
 * and registers with CodeUpdateManager on Awake.
 */
using UnityEngine;

public class XDataSendRedPacketFrameWrapper : MonoBehaviour
{
    public UILabel Title;
    public UILabel SendMoney;
    public UILabel SendUserName;
    public UILabel SendText;
    public UILabel CurMoney;
    public UILabel MaxSendMoney;
    
    void Awake()
    {
        CodeUpdateManager.Instance.bind(GetType().Name, gameObject); 
    }
    
    // Use this for initialization
    void Start () {
    
    }
}
