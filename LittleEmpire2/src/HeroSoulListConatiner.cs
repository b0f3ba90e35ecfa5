/*
 * Holds an array of item objects whose references and enabled flag Awake copies from an
 * XDataHeroSoulListConatiner; InitiateByData ignores its data.
 */
using UnityEngine;
using view;

public class HeroSoulListConatiner : MonoBehaviour {
	
	public GameObject[] Items;
		
	void InitiateByData(object data)
	{
	}
		void Awake()
	{
		XDataHeroSoulListConatiner mXData = GetComponent<XDataHeroSoulListConatiner>();
		if(mXData != null)
		{
			this.enabled = mXData.enabled;
			this.Items = mXData.Items;
		}
	}
}
