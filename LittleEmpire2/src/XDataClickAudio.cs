/*
 * Holds one AudioClip and binds to CodeUpdateManager on Awake.
 */
using UnityEngine;

public class XDataClickAudio : MonoBehaviour
{
    public AudioClip audioClip;
    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, gameObject);
    }
}
