/*
 * Holds a recruit frame's stat labels, skill sprite array, text labels and hero root, and
 * registers with CodeUpdateManager on Awake.
 */
using UnityEngine;

public class XDataRecruitHeroFrameWrapper : MonoBehaviour
{
    public UILabel attack;
    public UILabel defense;
    public UILabel moveSpeed;
    public UILabel distance;
    public UILabel hp;
    public UILabel attackSpeed;
    public UISprite[] skills;
    /// <summary>
    /// This field hides the inherited name property, so inside this class name means this label;
    /// use gameObject.name for the object's name.
    /// </summary>
    public UILabel name;
    public UILabel desc;

    public GameObject heroRoot;

    void Awake()
    {
        CodeUpdateManager.Instance.bind(GetType().Name, gameObject); 
    }
    // Use this for initialization
    void Start () {
    
    }
}
