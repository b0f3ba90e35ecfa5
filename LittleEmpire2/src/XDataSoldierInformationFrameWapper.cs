/*
 * Holds a soldier info frame's references, which are mostly plain GameObjects, with UILabel used
 * only for SkillName and Title, and registers with CodeUpdateManager on Awake.
 */
using UnityEngine;

public class XDataSoldierInformationFrameWapper : MonoBehaviour
{
 
        /// <summary>
        /// Fields typed as GameObject carry no widget type, so code using them has to get the label
        /// or sprite component from the object.
        /// </summary>
        public GameObject Attack;
        public GameObject AttackDistance;
        public GameObject Defense;
        public GameObject Desc;
        public GameObject FQ;
        public GameObject Gold;
        public GameObject HP;
        public GameObject Icon;
        public GameObject Level;
        public GameObject MK;
        public GameObject Name;
        public GameObject Population;
        public GameObject ShadowRoot;
        public GameObject Skill1;
        public GameObject Skill1Desc;
        public GameObject Skill2;
        public GameObject Skill2Desc;
        public UILabel SkillName;
        public GameObject SoldierRoot;
        public GameObject SpendTime; //建造、训练、治疗时间
        public UILabel Title;

	// Use this for initialization
	void Awake()
	{
        CodeUpdateManager.Instance.bind(GetType().Name, gameObject); 
	}

	// Use this for initialization
	void Start()
	{
	}
}
