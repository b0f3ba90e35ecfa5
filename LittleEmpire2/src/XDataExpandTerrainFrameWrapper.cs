/*
 * Holds a level requirement, a description, three group objects, a battle button and five monster
 * item slots for a terrain expansion frame, and binds the game object to CodeUpdateManager on
 * Awake.
 */
using UnityEngine;

public class XDataExpandTerrainFrameWrapper : MonoBehaviour
{
    public GameObject NeedLevel;

    public GameObject Desc;

    public GameObject Group1;

    public GameObject Group2;

    public GameObject Group3;

    public GameObject BattleBtn;

    public GameObject MonsterItem1;

    public GameObject MonsterItem2;

    public GameObject MonsterItem3;

    public GameObject MonsterItem4;

    public GameObject MonsterItem5;

    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
    }

    private void Start()
    {
    }
}
