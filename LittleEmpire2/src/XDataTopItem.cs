/*
 * Holds the rank, level, name and score labels, two sprites and a view button of one ranking
 * entry. Awake registers it with CodeUpdateManager.
 */
using UnityEngine;

public class XDataTopItem : MonoBehaviour {
    #region var
    public UISprite NoFirst;
    public UILabel LabRank;
    public UILabel LabLevel;
    public UILabel LabName;
    public UILabel LabScore;
    public UISprite Back;
    public UIButton BtnViewLayout;
    #endregion

    #region mono
    void Awake() {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }
    #endregion
}
