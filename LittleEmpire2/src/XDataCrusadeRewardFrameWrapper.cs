/*
 * Holds a template item, reward and opponent grids, a title, a battle button and a HasFight
 * object. Awake binds the GameObject to CodeUpdateManager.
 */
using UnityEngine;
public class XDataCrusadeRewardFrameWrapper : MonoBehaviour
{
    public GameObject TemplateItem;
    public UIGrid RewardGrid;
    public UIGrid OpponentGrid;
    public UILabel TitleLabel;
    public GameObject BattleBtn;
    public GameObject HasFight;
    // Use this for initialization
    void Awake()
    {
        CodeUpdateManager.Instance.bind(GetType().Name, gameObject);
    }


    void Start()
    {

    }
}
