/*
 * Holds name, count and description labels and an icon sprite, and binds to CodeUpdateManager
 * during Awake.
 */
using UnityEngine;

/// <summary>
/// 不能直接用于继承
/// </summary>
public class XDataGemItemFrame : MonoBehaviour
{
    public UILabel nameLabel;
    public UISprite icon;
    public UILabel countLabel;

    public UILabel descriptionLabel;
    
    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, gameObject);
    }

    // Use this for initialization
    void Start ()
    {
    }
}
