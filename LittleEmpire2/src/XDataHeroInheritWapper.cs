/*
 * Holds references for a hero inherit frame, covering old and new names, quality sprites, levels,
 * an exp bar, a hero grid, a confirm button and reward labels, and hands its GameObject to
 * CodeUpdateManager.bind under the class name in Awake.
 */
using UnityEngine;

public class XDataHeroInheritWapper : MonoBehaviour
{

    /// <summary>
    /// Name, OldLevel, NewLevel, ExpBar and ExpLabel are typed GameObject, so any label or sprite
    /// on them has to be fetched from the object before use.
    /// </summary>
    public GameObject Name;
    public GameObject NewHeroName;
    public UISprite OldQuality;
    public UISprite Quality;
    public GameObject OldLevel;
    public GameObject NewLevel;
    public GameObject ExpBar;
    public GameObject ExpLabel;
    public GameObject Grid;
    public GameObject HeroItem;
    public UILabel addLevel;
    public UILabel addExp;
    public GameObject pic;
    public GameObject newHerpPic;
    public GameObject NoTeacher;
    public UIButton ConfirmButton;

    public GameObject RewardRoot;
    /// <summary>
    /// The Rewards length is fixed by the prefab and is independent of RewardRoot.
    /// </summary>
    public UILabel[] Rewards;

    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, gameObject);
    }

	// Use this for initialization
	private void Start ()
    {
	
	}
}
