/*
 * Fills a soldier card in one of two layouts. Formation shows icon, a Lv.-prefixed level and name;
 * match shows icon, power in the level label and a heart count. SetQuality separately sets frame
 * and name colour, skipping whichever widget is absent.
 */
using UnityEngine;
using LittleEmpire2.GameLogic.UI.Utils;

public class AllianceBattleSoldier : MonoBehaviour {
	
	public UISprite Icon;
  public UISprite Border;
	public GameObject[] Hearts;
	public UILabel Level;
	public UILabel Name;

	// Use this for initialization
	void Start () {
	}

  public void UpdateUI_formation(string icon, int lv, string name)
  {
    Icon.spriteName = icon;
    Level.text = "Lv." + lv;
    Name.text = name;
  }

  public void UpdateUI_match(string icon, int power, int heart)
  {
    Icon.spriteName = icon;
    for (int i = 0; i < Hearts.Length; ++i)
    {
      // Hearts below the count are shown: with heart 2 and three hearts, the first two show. Zero
      // or negative hides all.
      Hearts[i].SetActive(heart > i);
    }
    Level.text = power.ToString();
  }

  public void SetQuality(int quality)
  {
    if (null != Border)
    {
      Border.spriteName = UIUtils.GetUserPlayerFrameByQuality(quality);
    }
    if (null != Name)
    {
      Name.color = UIUtils.GetTextColorByHeroQuality(quality);
    }
  }

  void Awake()
  {
    XDataAllianceBattleSoldier template = GetComponent<XDataAllianceBattleSoldier>();
    if (template != null)
    {
      enabled = template.enabled;

      Icon = template.Icon;
      Hearts = template.Hearts;
      Level = template.Level;
      Name = template.Name;
      Border = template.Border;
    }
  }
}
