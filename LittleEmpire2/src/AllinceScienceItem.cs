/*
 * Shows an alliance technology's level and alliance limit level, clamping negatives to 0. On click
 * it asks the parent chain to refresh that technology by its type.
 */
using UnityEngine;
using LittleEmpire2.GameLogic.UI.Utils;

public class AllinceScienceItem : MonoBehaviour
{
	public GameObject Picture;
  public GameObject Level;
  public GameObject Limit;
  private AllianceItemData data;


	void Start () {
	
	}
	
	void Update () {
	
	}

  public void SetPicture(string name)
	{
    Picture.GetComponent<UISprite>().spriteName = name;
	}

  public void SetTechLevel(int num)
  {
    if (num < 0)
    {
      num = 0;
    }
    Level.GetComponent<UILabel>().text = num.ToString();
  }

  public void SetAllianceLimit(int num)
  {
    if (num < 0)
    {
      num = 0;
    }
    Limit.GetComponent<UILabel>().text = num.ToString();
  }

  public void InitScienceItem(AllianceItemData da)
  {
    this.data = da;
    this.SetTechLevel(data.techLevel);
    this.SetAllianceLimit(data.allianceLimitLevel);
  }

  public void UpdateScienceItem()
  {
    
  }

  void OnClick()
  {
    // SendMessageUpwards calls RefreshAllianceTech on this object and each ancestor. Data is null
    // until InitScienceItem runs.
    gameObject.SendMessageUpwards("RefreshAllianceTech", data.type);
  }
}
