/*
 * Holds a tab object reference, a list of tab names and a list of tab content sprites. Awake
 * copies them and the enabled flag from an attached XDataTabPanel. ExecuteInEditMode makes Awake
 * run in the editor too, and Start and Update do nothing.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace LittleEmpire2.GameLogic.UI.Components
{
    [ExecuteInEditMode]
    public class TabPanel : MonoBehaviour
    {
        public UnityEngine.Object TabObj;

        public List<string> TabNames;
        public List<UISprite> TabContents;


        void Start()
        {


        }

        void Update()
        {

        }

        void Awake()
        {
            var customData = GetComponent<XDataTabPanel>();
            if (customData != null)
            {
                enabled = customData.enabled;
                TabObj = customData.TabObj;
                TabNames = customData.TabNames;
                TabContents = customData.TabContents;
            }
        }
    }
}
