using UnityEngine;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2.GameLogic.UI.Extension;

/// <summary>
/// 物品头像框框
/// </summary>
public class GemItemFrame : MonoBehaviour {


	/// <summary>
	/// 物品名称文字显示
	/// </summary>
	public UILabel nameLabel;

	/// <summary>
	/// 物品头像sprite图标
	/// </summary>
	public UISprite icon;

	/// <summary>
	/// 物品数量显示文字框
	/// </summary>
	public UILabel countLabel;

	/// <summary>
	/// 物品介绍文字
	/// </summary>
	public UILabel descriptionLabel;


	/// <summary>
	/// Sets the type.
	/// </summary>
	/// <param name="name">Name.</param>
	/// <param name="description">Description.</param>
	/// <param name="iconStr">Icon string.</param>
	/// <param name="count">Count.</param>
	public void SetItemType(string name, string description, string iconStr, int count){
		// All four references must be set, in the Inspector or by the XData twin, or this throws.
		nameLabel.text = name;
		descriptionLabel.text = description;
		countLabel.text = count.ToString();
		icon.spriteName = iconStr;
	}

	void Awake()
	{
		// Copying in Awake means values from the twin replace any earlier ones before first use.
		XDataGemItemFrame component = this.GetComponent<XDataGemItemFrame>();
		if (component != null)
		{
			this.enabled = component.enabled;
			
			this.nameLabel = component.nameLabel;
			this.icon = component.icon;
			this.countLabel = component.countLabel;
			this.descriptionLabel = component.descriptionLabel;
		}
	}
}
