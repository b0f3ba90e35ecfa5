/*
 * Holds seven UIAtlas references, shared number, icon, background and name widgets, and soul,
 * fragment, artifact and SumMasterItem objects for one VIP reward entry. It shares the atlas and
 * common widget fields of XDataSignRewardItem and adds AtlasUI and SumMasterItem. Awake registers
 * it with CodeUpdateManager.
 */
using UnityEngine;

public class XDataVipRewardItem : MonoBehaviour {
    public UIAtlas HeadAtlas;
    public UIAtlas ItemAtlas;
    public UIAtlas ArtifactAtlas;
    public UIAtlas IconAtlas;
    public UIAtlas SkillAtlas;
    public UIAtlas AtlasCommon;
    public UIAtlas AtlasUI;
    //抽象的编辑通用字段
    public UILabel NumberLabel;
    public UISprite Icon;
    public UISprite IconBackGoundTex;
    public UISprite IconBackGound;
    public UILabel Name;
    //三种使用的编辑字段
    public GameObject Soul;
    public GameObject Fragment;
    public GameObject ArtView;
    public GameObject SumMasterItem;
    #region mono
    void Awake() {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }
    #endregion
}
