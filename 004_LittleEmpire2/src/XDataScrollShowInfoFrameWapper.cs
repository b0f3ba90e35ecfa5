using LittleEmpire2.GameLogic.UI;
using UnityEngine;
using LittleEmpire2.Model.GameData;
using LittleEmpire2.Model.Business.BackpackBusiness;
using LittleEmpire2.UtilityTools;
using LittleEmpire2.GameLogic.Configuration.VO;

/// <summary>
/// Holds the lottery item script, the description and the synthesis button.
/// </summary>
public class XDataScrollShowInfoFrameWapper : MonoBehaviour
{
    public XDataLotteryItem script;
    public UILabel desc;
    public GameObject GoToSynButton;

    void Awake()
    {
        CodeUpdateManager.Instance.bind(GetType().Name, gameObject);
    }

    void Start()
    {
    }
}
