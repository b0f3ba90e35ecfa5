/*
 * Has no fields; Awake binds its GameObject to the CodeUpdateManager singleton under the class
 * name.
 */
using LittleEmpire2.GameLogic.DataSystem;
using UnityEngine;
using view;

public class XDataAmountFiller : MonoBehaviour
{
    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, gameObject);
    }

    // Use this for initialization
    void Start ()
    {
    }
}
