/*
 * References for a Crusade confirm frame: buff and player icons, player level and name, buff time,
 * a wave label, and a hero grid with template. Awake binds to CodeUpdateManager.
 */
using UnityEngine;

public class XDataCrusadeConfirmFrameWrapper : MonoBehaviour
{
    public UISprite buffIcon;
    public UISprite playerIcon;
    public UILabel playerLevel;
    public UILabel playerName;
    public UILabel buffLiftTime;
    public UILabel curWaveNum;//当前远征次数，用字符串方便显示
    public UIGrid heroGrid;
    public GameObject heroItem;
    // Use this for initialization
    void Awake()
    {
        CodeUpdateManager.Instance.bind(GetType().Name, gameObject);
    }
    void Start()
    {

    }
}
