/*
 * Holds a server name label and three labels named state_1, state0 and state1. Awake registers its
 * game object with the CodeUpdateManager singleton.
 */
using UnityEngine;

public class XDataServerListItem : MonoBehaviour
{
    public UILabel LabServerName;

    public UILabel state_1;
    public UILabel state0;
    public UILabel state1;

    // Use this for initialization
    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }
}
