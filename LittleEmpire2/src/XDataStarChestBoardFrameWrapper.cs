/*
 * Holds the references that StarChestBoardFrameWrapper.Awake copies, plus its enabled state.
 */
using UnityEngine;

[CustomCs(typeof(StarChestBoardFrameWrapper))]
public class XDataStarChestBoardFrameWrapper : MonoBehaviour
{
    public UILabel TitleLabel;
    public UILabel ConfirmBtnLabel;
	public GameObject ItemObj;
    public GameObject RewardGrid;
    public GameObject ConfirmBtnObj;
}
