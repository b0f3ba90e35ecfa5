/*
 * Holds a box sprite, a star transform, a chest camera and a message label for an auto-popping
 * reward frame. Awake registers it with CodeUpdateManager.
 */
using UnityEngine;

public class XDataAdventureAutoPopRewardFrameWrapper : MonoBehaviour
{
    public UISprite BoxIcon;
    public Transform FlyingStarTrans;
    public Camera ChestCamera;
    public UILabel MessageLabel;
    #region mono
    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }

    void Start()
    {

    }
    #endregion
}
