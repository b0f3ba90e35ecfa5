/*
 * Holds nine UILabels, six GameObjects and four UISprites assigned in the inspector, and registers
 * its GameObject with the CodeUpdateManager singleton in Awake. No method here reads them.
 */
using UnityEngine;

public class XDataUseCountFrameWrapper : MonoBehaviour
{
    /// <summary>
    /// Unity calls Awake even when this component is disabled, as long as its GameObject is active,
    /// so registration does not wait for the component to be enabled.
    /// </summary>
    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(base.GetType().Name, base.gameObject);
    }

    private void Start()
    {
    }

    public UILabel LabelBuyLimitInfo;
    public UILabel LabelBuyLimitInfo2;
    public UILabel LabelTitleBar;
    public GameObject CameraObject;
    public UILabel LabelItemName;
    public UILabel LabelNumAdd;
    public UILabel LabelNumDel;
    public UILabel LabelNum;
    public UILabel LabelTotalCost;
    public UILabel LabelAddPriceDescription;
    public GameObject GOConfirmButton;
    public GameObject GOAddButtonSingle;
    public GameObject GODelButtonSingle;
    public GameObject GOAddButtonMulti;
    public GameObject GODelButtonMulti;
    public UISprite SpriteIcon;
    public UISprite SpriteIconFrame;
    public UISprite SpriteIconFrameBg;
    public UISprite SpriteMojoOrGold;
}
