using UnityEngine;

/// <summary>
/// Holds the icon sprite and five labels of a hero skill description frame, and binds its
/// GameObject to CodeUpdateManager by class name during Awake.
/// </summary>
public class XDataHeroSkillDescriptionFrameWrapper : MonoBehaviour
{

    public UISprite IconObj;
    public UILabel NameLabel;
    public UILabel LvLabel;
    public UILabel DescLabel;
    public UILabel EngergyLabel;
    public UILabel CDLabel;

    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, gameObject);
    }

	// Use this for initialization
	private void Start ()
    {
	
	}
}
