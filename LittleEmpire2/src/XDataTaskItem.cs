/*
 * Holds one task entry's widgets: name, description and icon, item background and frame
 * components, a link button with effect, a reward table with two templates, progress labels, and
 * complete, default and new markers. Awake registers it with CodeUpdateManager.
 */
using UnityEngine;

public class XDataTaskItem : MonoBehaviour {

    public GameObject nameLabel;
    public UILabel Desc;
    public UISprite Icon;
    /// <summary>
    /// Because this field is typed as XDataItemBackground, the Inspector accepts only objects
    /// carrying that component.
    /// </summary>
    public XDataItemBackground MainItemBackground;
    public XDataItemFrame MainItemFrame;
    public GameObject BtnLink;
    public UITable TableRewards;
    public GameObject GoPrefabRewardA;
    public GameObject GoPrefabRewardB;
    public UILabel LabProgressDone;
    public UILabel LabProgress;
    public GameObject Complete;
    public GameObject LinkEffect;
    public UISprite Back;
    public GameObject GoDefault;
    public UILabel SpDefaultTip;
    public UISprite SpNew;

    #region mono
    void Awake() {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }
    #endregion

}
