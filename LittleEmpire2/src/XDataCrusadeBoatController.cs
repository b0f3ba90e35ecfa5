/*
 * Has no fields; its Awake binds the GameObject to the CodeUpdateManager singleton under its class
 * name.
 */
using LittleEmpire2.GameLogic.DataSystem;
using UnityEngine;
using view;

public class XDataCrusadeBoatController : MonoBehaviour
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
