/*
 * Holds a camera object, close button, two background sprites, and text and title labels. Awake
 * binds the GameObject to CodeUpdateManager.
 */
using UnityEngine;

public class XDataDescriptionDialogFrameWrapper : MonoBehaviour {
    public GameObject GOCamera;
    public GameObject GOClose;
    public UISprite SpriteBg1;
    public UISprite SpriteBg2;
    public UILabel LabelText;
    public UILabel LabelTitle;
    // Use this for initialization
    void Awake()
    {
        CodeUpdateManager.Instance.bind(GetType().Name, gameObject);
    }
}
