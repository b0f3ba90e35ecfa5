/*
 * Fills a popup with a PBGuideConf entry's sprite, its localized name and its localized
 * description; slash escapes in the description are decoded.
 */
using UnityEngine;
using LittleEmpire2;
using LittleEmpire2.GameLogic.DataSystem;
using config;

public class NewFeatureFrameWrapper : MonoBehaviour {
	
	public UISprite Icon;
	public UILabel Name;
	public UILabel Desc;
		
	// Use this for initialization
	void Start () {
		// Lets the description label interpret encoded markup in the text.
		Desc.supportEncoding = true;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void ShowNewFeature(PBGuideConf Conf)
	{
		// A null config leaves the labels as they were.
		if(Conf == null)
			return;
		
		Icon.spriteName = Conf.icon;
		Name.text = MultilanguageMgr.GetMutiText(Conf.iconName);
		Desc.text = StringExtension.DecodeSlashChar(MultilanguageMgr.GetMutiText (Conf.popText));
		
	}
	void Awake()
	{
		XDataNewFeatureFrameWrapper wrapper = GetComponent<XDataNewFeatureFrameWrapper>();
		
		if(wrapper != null)
		{
			enabled = wrapper.enabled;
			
			Icon = wrapper.Icon;
			Name = wrapper.Name;
			Desc = wrapper.Desc;
		}
	}
}
