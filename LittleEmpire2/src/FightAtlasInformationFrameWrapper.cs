using config;
using view;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI;
using UnityEngine;

// XData GameObject Script
public class FightAtlasInformationFrameWrapper : MonoBehaviour
{
	// Use this for initialization
	void Start()
	{

	}

	// Update is called once per frame

	void Update()
	{

	}

	// XData GameObject Data Extractor
	// XData代码GameObject数据提取器
	private void Awake()
	{
		// Only the enabled flag is copied from the XData component, since this wrapper has no
		// other fields.
		XDataFightAtlasInformationFrameWrapper XData = gameObject.GetComponent<XDataFightAtlasInformationFrameWrapper>();
		if (XData != null)
		{
			enabled = XData.enabled;
		}
	}
}
