using UnityEngine;

/// <summary>
/// References for a hero choose frame (a grid, an item template, a count label, a title label and a
/// collect object), bound to CodeUpdateManager by class name in Awake.
/// </summary>
public class XDataHeroChooseFrameWrapper : MonoBehaviour {

    public GameObject Grid;
    public GameObject HeroChooseItem;
    public UILabel HeroCount;
    public UILabel LabelFrameTitle;
    public GameObject GoCollect;

    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, gameObject);
    }

	// Use this for initialization
	private void Start () {
	}
}
