using UnityEngine;
using LittleEmpire2.GameLogic.UI;

/// <summary>
/// Closes the gift menu when this object is clicked.
/// </summary>
public class GiftMenu : MonoBehaviour
{	
	public GameObject Menu;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnClick()
	{
		// The menu is only hidden, not destroyed, so it can be shown again later.
		Menu.SetActive(false);
	}
	void Awake(){
		XDataGiftMenu dataComponent = gameObject.GetComponent<XDataGiftMenu>();
		if(dataComponent != null)
		{
			this.enabled = dataComponent.enabled;
			this.Menu = dataComponent.Menu;
		}
	}
}
