/*
 * Holds one damage row: a grid for rank, damage, name, level and alliance labels, and a hero icon.
 * Awake registers its game object with the CodeUpdateManager singleton.
 */
using UnityEngine;

public class XDataAllianceAdventureDamageItem : MonoBehaviour
{
    public UIGrid Rank;
    public UILabel Damage;
    public UILabel Name;
    public UILabel LvNum;
    public UISprite HeroIcon;
    public UILabel AllianceName;
    
	// Use this for initialization
	void Awake () 
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
	}
	void Start () 
    {
	
	}
}
