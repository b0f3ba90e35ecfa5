/*
 * Holds an icon's level label, frame, background and icon sprites, a button, an artifact frame,
 * and a star grid with its prefab and base X; Awake binds to CodeUpdateManager.
 */
using UnityEngine;

public class XDataRichIconView : MonoBehaviour
{
    public UILabel LevelLabel;
    public UISprite IconFrameSprite;
    public UISprite IconBgSprite;
    public UISprite IconSprite;
    public UIButton IconButton;
    public GameObject ArtifactFrameObj;

    public UIGrid GridStar;
    public GameObject GoStarPrefab;
    public float StarGridBaseX;


    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, gameObject);
    }
    
}
