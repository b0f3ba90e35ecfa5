/*
 * For an event entrance frame, holds a lock label, an enter object and an indicator for each of
 * three entrances (expedition, tower, misty instance) and binds the game object to
 * CodeUpdateManager in Awake.
 */
using UnityEngine;

public class XDataEventEntranceFrameWrapper : MonoBehaviour
{
    public UILabel ExpeditionLockLabel;

    public UILabel TowerLockLabel;

    public GameObject ExpeditionEnter;

    public GameObject TowerEnter;

    public GameObject GoIndicatorCrusade;

    public GameObject GoIndictorTower;

    public UILabel MistyInstLockLabel;

    public GameObject MistyInstEnter;

    public GameObject GoIndicatorMistyInst;

    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
    }
}
