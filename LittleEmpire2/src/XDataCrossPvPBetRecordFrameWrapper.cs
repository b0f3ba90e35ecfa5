/*
 * Holds the bet result grid and its item template, and binds its GameObject to CodeUpdateManager
 * in Awake.
 */
using UnityEngine;

public class XDataCrossPvPBetRecordFrameWrapper : MonoBehaviour
{
    public GameObject BetResultGrid;
    public GameObject BetResultItem;

    void Awake()
    {
        CodeUpdateManager.Instance.bind(GetType().Name, gameObject);
    }
    // Use this for initialization
    void Start()
    {

    }
}
