/*
 * Holds a server party task entry's reward grid and template, its description, progress and button
 * labels, and its selected and finished masks. Awake registers it with CodeUpdateManager.
 */
using UnityEngine;

public class XDataServerPartyTaskItem : MonoBehaviour {

    #region var
    public UIGrid RewardGrid;
    public GameObject RewardItem;
    public UILabel Desc;
    public UILabel Progress;
    public UILabel ButtonText;
    public GameObject ButtonObject;
    public GameObject SelectedMask;
    public GameObject FinishMask;
    #endregion
    #region mono
    void Awake() {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }

    void Start() {
    }
    #endregion

    #region method
    /// <summary>
    /// Only writes the class name to the log at error level through Debug.LogError; it changes no
    /// state.
    /// </summary>
    public void ClickOnButton() {
        Debug.LogError("XDataServerPartyTaskItem");
    }
    #endregion
}
