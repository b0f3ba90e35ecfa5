/*
 * Holds a description label and a progress bar for a loading-wait frame, and registers with
 * CodeUpdateManager on Awake.
 */
using LittleEmpire2.GameLogic.UI;
using System;
using UnityEngine;

public class XDataProgressWaitFrameWrapper : MonoBehaviour
{
    public UILabel LoadingDesc;
    public UIProgressBar Progress;
    
    void Awake()
    {
        CodeUpdateManager.Instance.bind(GetType().Name, gameObject);
    }

    // Use this for initialization
    void Start()
    {

    }
}
