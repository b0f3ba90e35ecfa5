/*
 * Holds a name label, an icon sprite and three effect objects for one star entry, and binds its
 * GameObject to CodeUpdateManager in Awake.
 */
using UnityEngine;

public class XDataFateStarItem : MonoBehaviour
{
    public UILabel Name;
    public UISprite Icon;
    public GameObject ClickFlashObj;
    public GameObject LightEffect;
    public GameObject StarEffect;

	void Awake()
	{
            SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
	}

    public void LightUpFate()
    {

    }
}
