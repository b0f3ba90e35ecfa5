/*
 * Holds background, ranking, selection and SpOnCurrent sprites, rank, name, level and status
 * labels, and a review button for one rank row. Awake registers it with CodeUpdateManager.
 */
using UnityEngine;

public class XDataTowerRaidRankItem : MonoBehaviour {

    #region var
    public UISprite SpBackground;
    public UISprite SpRanking;
    public UILabel LabRank;
    public UILabel LabName;
    public UILabel LabLevel;
    public UILabel LabStatus;
    public UIButton BtnReivew;
    public UISprite SpOnSelect;
    public UISprite SpOnCurrent;
    #endregion
    #region mono
    void Awake() {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }
    #endregion
}
