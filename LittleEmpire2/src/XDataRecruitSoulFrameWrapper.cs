/*
 * Holds a name label and an icon sprite, and registers with CodeUpdateManager on Awake.
 */
using UnityEngine;

public class XDataRecruitSoulFrameWrapper : MonoBehaviour
{
    /// <summary>
    /// This field hides the inherited name property within this class.
    /// </summary>
    public UILabel name;
    public UISprite icon;

    void Awake()
    {
        CodeUpdateManager.Instance.bind(GetType().Name, gameObject); 
    }
    // Use this for initialization
    void Start () {
    
    }
}
