/*
 * Holds a title label, two UIButtons, two UITables and two prefab GameObjects from the inspector,
 * and registers its GameObject with CodeUpdateManager in Awake.
 */
using UnityEngine;

public class XDataTowerRaidLevelInfoFrameWrapper : MonoBehaviour
{
    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(base.GetType().Name, base.gameObject);
    }

    public UILabel FrameTitle;
    public UIButton BtnClose;
    public UIButton BtnFight;
    public UITable TableOpponents;
    public UITable TableRewards;
    public GameObject PrefabOpponent;
    public GameObject PrefabReward;
}
