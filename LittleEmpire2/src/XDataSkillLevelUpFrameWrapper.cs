/*
 * Holds two sets of skill level, name and description labels (only the first set has an icon),
 * stone sprite and labels, a stone bar, a button and a level requirement label, and registers with
 * CodeUpdateManager on Awake.
 */
using LittleEmpire2.GameLogic.UI;
using UnityEngine;

public class XDataSkillLevelUpFrameWrapper : MonoBehaviour
{
    public UISprite Icon1;
    public UILabel  Lv1;
    public UILabel  Name1;
    public UILabel  Desc1;

    public UILabel  Lv2;
    public UILabel  Name2;
    public UILabel  Desc2;

    public UISprite SkillStone;
    public UILabel  SkillStoneNum;
    public UILabel  SkillStoneName;
    public GameObject StoneBar;

    public GameObject Button;

    public UILabel NeedHeroLevel;

	void Awake()
	{
        CodeUpdateManager.Instance.bind(GetType().Name, gameObject);
	}

	// Use this for initialization
	void Start()
	{
	}
}
