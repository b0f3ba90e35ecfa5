/*
 * Holds an array of player objects and a title label. Awake binds the GameObject to
 * CodeUpdateManager.
 */
using UnityEngine;

public class XDataCrusadeChallengeFrameWrapper : MonoBehaviour
{

    public GameObject[] CrusadePlayers;
    public UILabel Title;

    // Use this for initialization
    void Awake()
    {
        CodeUpdateManager.Instance.bind(GetType().Name, gameObject);
    }
    void Start()
    {

    }
}
