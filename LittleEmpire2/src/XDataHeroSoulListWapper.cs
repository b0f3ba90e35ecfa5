/*
 * References for a hero soul list frame, covering a grid, an item template, an empty-state object,
 * a count label and an infinite list populator from LittleEmpire2.Base.InfiniteList, bound to
 * CodeUpdateManager in Awake.
 */
using UnityEngine;
using LittleEmpire2.Base.InfiniteList;

public class XDataHeroSoulListWapper : MonoBehaviour
{
    public GameObject GridImprint;
    public GameObject ImprintItem;
    public GameObject NoSouls;
    public UILabel HeroCount;
    public XDataInfiniteListPopulator populator;

    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, gameObject);
    }

	// Use this for initialization
	private void Start ()
    {
	
	}
}
