/*
 * Holds the avatar, frame and texture sprites, the name and effect labels, and a table with two
 * description labels; Awake binds to CodeUpdateManager.
 */
using UnityEngine;

public class XDataArtifactComposeEffectItem : MonoBehaviour
{
    public UISprite AvatarSprite;
    public UISprite FrameSprite;
    public UISprite SpTexture;

    public UILabel NameLabel;
    public UILabel EffectLabel;

    public UITable TableDescs;
    public UILabel DescLabel1;
    public UILabel DescLabel2;
    
    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, gameObject);
    }
}
