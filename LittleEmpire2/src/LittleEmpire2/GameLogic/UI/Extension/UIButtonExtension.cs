/*
 * Extension methods that map a boolean onto NGUI button states. IsGray and SetGray deal only with
 * the Disabled versus Normal visual state, while SetStatus sets isEnabled together with the state.
 */
using UnityEngine;

namespace LittleEmpire2.GameLogic.UI.Extension
{
    public static class UIButtonExtension 
    {
        public static bool IsGray(this UIButton button)
        {
            return (button.state == UIButtonColor.State.Disabled);
        }

        /// <summary>
        /// Changes only the displayed state; isEnabled keeps its current value.
        /// </summary>
        public static void SetGray(this UIButton button, bool isGray)
        {
            if(isGray)
            {
                button.SetState(UIButtonColor.State.Disabled, true);
            }
            else
            {
                button.SetState(UIButtonColor.State.Normal,true);
            }

        }

        public static void SetStatus(this UIButton button, bool status)
        {
            if (status)
            {
                button.isEnabled = true;
                button.SetState(UIButtonColor.State.Normal, true);
            }
            else
            {
                button.isEnabled = false;
                button.SetState(UIButtonColor.State.Disabled, true);
            }
        }
    }
}
