/*
 * References for two head-picking grids, one plain and one for heroes, each with an item object.
 * Awake binds the GameObject to CodeUpdateManager.
 */
using UnityEngine;

public class XDataChangeHeadWrapper : MonoBehaviour
{
    public GameObject Grid;
    public GameObject HeadItemObj;
    public GameObject Desc;

    public GameObject HeroGrid;
    public GameObject HeroBack;
    public GameObject HeroHeadItemObj;
    void Awake()
    {
        CodeUpdateManager.Instance.bind(this.GetType().Name, gameObject);
    }
    // Use this for initialization
    void Start()
    {
    }
}
