/*
 * Holds a skill item and cost, name and description labels, and registers with CodeUpdateManager
 * on Awake.
 */
using UnityEngine;

public class XDataSkillActiveFrameWrapper : MonoBehaviour
{
	public GameObject SkillItem;
	public UILabel Cost;
	public UILabel Name;
	public UILabel Desc;

	void Awake()
	{
        CodeUpdateManager.Instance.bind(GetType().Name, gameObject);
	}

	void Start()
	{
	}
}
