/*
 * Holds a level label, self and selected indicators and an array of blood icon sprites; Awake
 * binds to CodeUpdateManager.
 */
using UnityEngine;

/// <summary>
/// 用于显示一个带等级，和血量的小红头像框
/// </summary>
public class XDataHeroUIItem : MonoBehaviour
{
    public UILabel LevelLabel;
    public GameObject SelfIndicatorObj;
    public GameObject SelectedIndicatorObj;
    public UISprite[] BloodIcons;
    
    
    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, gameObject);
    }


    // Use this for initialization
    void Start ()
    {
    }
}
