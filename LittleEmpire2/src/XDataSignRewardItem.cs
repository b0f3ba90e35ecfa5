/*
 * Holds six UIAtlas references and the shared number, icon, background and name widgets of one
 * sign reward entry. It also holds an index label, soul, fragment and artifact view objects, and
 * got, VIP, double, status and effect objects. Awake registers it with CodeUpdateManager under its
 * class name.
 */
using UnityEngine;

public class XDataSignRewardItem : MonoBehaviour {

    public UIAtlas HeadAtlas;
    public UIAtlas ItemAtlas;
    public UIAtlas ArtifactAtlas;
    public UIAtlas IconAtlas;
    public UIAtlas SkillAtlas;
    public UIAtlas AtlasCommon;
    //抽象的编辑通用字段
    public UILabel NumberLabel;
    public UISprite Icon;
    public UISprite IconBackGoundTex;
    public UISprite IconBackGound;
    public UILabel Name;
    //三种使用的编辑字段
    public UILabel LabIndex;
    public GameObject Soul;
    public GameObject Fragment;
    public GameObject ArtView;

    public GameObject GoGotReward;
    public GameObject GoVipGet;
    public GameObject GoDouble;
    public GameObject RewardStaus;
    public GameObject GetEffect;
    public UILabel LabVipDouble;

    #region mono
    void Awake() {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }
    #endregion
}
