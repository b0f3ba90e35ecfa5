/*
 * Holds the transforms for a turntable, a hero anchor and arrow start and end anchors. It also
 * holds reward labels and labels for cost, gains, remaining count and time, and owned mojo, plus
 * an input mask object. Awake registers it with CodeUpdateManager.
 */
using UnityEngine;

public class XDataShooterController : MonoBehaviour {
    #region var
    public Transform Turntable;
    public Transform HeroAnchor;
    public Transform ArrowStartAnchor;
    public Transform ArrowEndAnchor;
    /// <summary>
    /// This is a serialized array, so its length comes from the Inspector and not from code.
    /// </summary>
    public UILabel[] RewardLabels;
    public UILabel CostLabel;
    public UILabel MaxGainLabel;
    public UILabel TotalGainLabel;
    public UILabel LeftCountLabel;
    public UILabel LeftTimeLabel;
    public UILabel OwnMojoLabel;
    public GameObject ShooterTabEventMaskObj;
    #endregion

    #region mono
    void Awake() {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }

    #endregion

    #region method
    public void OnRoll() {
       
    }

    public void OnClose() {
    
    }
    #endregion
}
