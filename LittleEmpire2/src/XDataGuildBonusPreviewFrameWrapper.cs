/*
 * No fields; Awake only registers the game object with CodeUpdateManager.
 */
using UnityEngine;

public class XDataGuildBonusPreviewFrameWrapper : MonoBehaviour
{
    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
    }
}
