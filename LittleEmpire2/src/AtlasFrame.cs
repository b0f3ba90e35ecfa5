/*
 * Hands the six shared UI atlases to UIUtils when the object wakes, taking them from an
 * XDataAtlasFrame on the same object when one exists.
 */
using UnityEngine;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.Utils;

/// <summary>
/// utilize to load all atlas
/// </summary>
public class AtlasFrame : MonoBehaviour
{
	public UIAtlas AtlasUICommon;
	public UIAtlas AtlasHead;
	public UIAtlas AtlasItem;
	public UIAtlas AtlasArtifact;
	public UIAtlas AtlasSkill;
	public UIAtlas AtlasIcon;

	void Awake()
	{	
		XDataAtlasFrame component = this.GetComponent<XDataAtlasFrame>();
		if (component != null)
		{
			this.enabled = component.enabled;
			
			this.AtlasUICommon = component.AtlasUICommon;
			this.AtlasHead = component.AtlasHead;
			this.AtlasItem = component.AtlasItem;
			this.AtlasArtifact = component.AtlasArtifact;
			this.AtlasSkill = component.AtlasSkill;
			this.AtlasIcon = component.AtlasIcon;
		}

		// Runs whether or not the XData component exists, so atlases set in the inspector are
		// passed on too.
		UIUtils.SetAtlas(AtlasUICommon, AtlasHead, AtlasItem, AtlasArtifact, AtlasSkill, AtlasIcon);
	}
}
