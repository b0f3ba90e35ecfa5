/*
 * Holds one warrior entry's widgets: background, icon, decoration, break-star, name, number, star
 * and dead-mask objects. It also has HP and energy progress bars, a friend mark, a star sprite,
 * and a skill container with an array of skill objects. Awake registers it with CodeUpdateManager.
 */
using UnityEngine;

public class XDataWarriorItem : MonoBehaviour {

    #region var
    public GameObject BackGround;
    public GameObject BackTex;
    public GameObject WarriorIcon;
    public UISprite IconDecoration;
    public GameObject BreakStarView;
    public GameObject NameLabel;
    public GameObject NumberLabel;
    public GameObject Star;
    public GameObject StarParent;
    public GameObject DeadMask;
    public XDataProgressBarView hpProgress;
    public XDataProgressBarView energyProgress;
    public GameObject FriendMark;
    public UISprite StarSprite;
    public GameObject SkillContainer;
    public GameObject[] Skills;
    #endregion
    #region mono
    void Awake() {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }
    #endregion
}
