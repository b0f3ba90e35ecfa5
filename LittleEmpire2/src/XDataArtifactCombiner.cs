/*
 * Gathers sprite, label, GameObject and BoxCollider references for an artifact combine view. Awake
 * passes the runtime class name and this GameObject to CodeUpdateManager's bind, and no code here
 * reads or sets the fields.
 */
using UnityEngine;

public class XDataArtifactCombiner : MonoBehaviour
{
    public UISprite MainArtifact;
    public UISprite BackGround;
    public UISprite MainBorder;
    public UILabel ArtifactName;
    public GameObject Fragment;
    public GameObject ArtifactItem;
    public BoxCollider collider;
    public GameObject GoToInstanceButton;
    public GameObject ArtBorder;

	// Use this for initialization
	void Awake()
	{
            SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
	}
	void Start () 
    {
	
	}
}
