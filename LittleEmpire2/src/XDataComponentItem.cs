/*
 * Holds name and description labels, an icon, level and back sprite triple for the main equip,
 * five numbered triples, and two group backgrounds. Awake passes the runtime class name and this
 * GameObject to CodeUpdateManager.
 */
using UnityEngine;

public class XDataComponentItem : MonoBehaviour
{
    public UILabel Name;
    public UILabel Desc;
    public UISprite EquipIcon;
    public UISprite EquipLevel;
    public UISprite EquipBack;
    /// <summary>
    /// Sprites sharing a number form one set; the five sets are separate fields rather than an
    /// array, so code has to name each one directly.
    /// </summary>
    public UISprite Icon1;
    public UISprite Level1;
    public UISprite Back1;
    public UISprite Icon2;
    public UISprite Level2;
    public UISprite Back2;
    public UISprite Icon3;
    public UISprite Level3;
    public UISprite Back3;
    public UISprite Icon4;
    public UISprite Level4;
    public UISprite Back4;
    public UISprite Icon5;
    public UISprite Level5;
    public UISprite Back5;
    public UISprite GroupBack1;
    public UISprite GroupBack2;

	// Use this for initialization
	void Awake()
	{
		SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
	}
	void Start()
	{
	}
}
