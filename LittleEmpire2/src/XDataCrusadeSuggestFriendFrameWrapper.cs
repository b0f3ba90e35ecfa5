using UnityEngine;

/// <summary>
/// Suggested friend card widgets.
/// </summary>
public class XDataCrusadeSuggestFriendFrameWrapper : MonoBehaviour
{
    public UISprite Icon;
    public UILabel Name;
    public UILabel Level;
    public UILabel Alliance;
    public UILabel Desc;
    // Use this for initialization
    void Awake()
    {
        // Binds by type name on wake.
        CodeUpdateManager.Instance.bind(GetType().Name, gameObject);
    }
	// Use this for initialization
	void Start () {
	
	}
}
