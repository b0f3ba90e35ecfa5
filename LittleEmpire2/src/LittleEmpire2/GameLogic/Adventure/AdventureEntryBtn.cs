/*
 * Passes each OnClick message on to subscribers of Click, giving them this button; with no
 * subscribers a click does nothing.
 */
using System;
using UnityEngine;

namespace LittleEmpire2.GameLogic.Adventure
{
    public class AdventureEntryBtn : MonoBehaviour
    {
        public AdventureEntryBtn() { }

        public event Action<AdventureEntryBtn> Click;

        void Start()
        {
        }

        void OnClick()
        {
            if (Click != null)
            {
                Click(this);
            }
        }
    }
}
