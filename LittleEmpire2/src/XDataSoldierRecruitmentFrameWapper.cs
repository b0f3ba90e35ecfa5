/*
 * Holds time and space objects, a group object, and description and gold-cost labels for
 * recruitment, and registers with CodeUpdateManager on Awake.
 */
using UnityEngine;

public class XDataSoldierRecruitmentFrameWapper : MonoBehaviour
{
    public GameObject TotalLeftTime;
    public GameObject LeftSpace;

	public GameObject Group;
	
    public UILabel Desc;
	public UILabel TotalCostGold;

    void Awake()
    {
        CodeUpdateManager.Instance.bind(GetType().Name, gameObject);
    }

	// Use this for initialization
	void Start()
	{
	}
}
