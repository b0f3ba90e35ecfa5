/*
 * Exposes a ButtonGroup transform and, on Awake, binds its GameObject to the CodeUpdateManager
 * singleton under its type name.
 */
using UnityEngine;
public class XDataAdventureMenuButton : MonoBehaviour
{
    public Transform ButtonGroup;

    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }

    void Start()
    {

    }
}
