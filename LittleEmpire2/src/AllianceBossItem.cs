using UnityEngine;

public class AllianceBossItem : MonoBehaviour
{
  public UILabel Level;
  public UIProgressBar Progress;
  public GameObject CurrentMark;
  public GameObject LockObj;
  // Use this for initialization
  void Start()
  {

  }

  // Update is called once per frame
  void Update()
  {

  }

  /// <summary>
  /// The current-stage mark and the progress bar are always shown or hidden together.
  /// </summary>
  public void SetActiveState(bool act)
  {
    CurrentMark.SetActive(act);
    Progress.gameObject.SetActive(act);
  }

  public void SetLockState(bool act)
  {
    LockObj.gameObject.SetActive(act);
  }

}
