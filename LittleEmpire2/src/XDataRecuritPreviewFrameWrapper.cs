/*
 * Holds two toggles, two reward grids with one item template, and two XDataInfiniteListPopulator
 * instances for a preview frame, and registers with CodeUpdateManager on Awake.
 */
using LittleEmpire2.GameLogic.UI;
using UnityEngine;
using LittleEmpire2.Base.InfiniteList;

public class XDataRecuritPreviewFrameWrapper : MonoBehaviour
{
    public UIToggle Small;
    public UIToggle Large;

    public GameObject RewardGrid;
    public GameObject RewardGrid2;
    public GameObject RewardItem;
    public XDataInfiniteListPopulator listPopulator1;
    public XDataInfiniteListPopulator listPopulator2;

	void Awake()
	{
        CodeUpdateManager.Instance.bind(GetType().Name, gameObject);
	}

	// Use this for initialization
	void Start()
	{
	}
}
