using System;
using System.Collections.Generic;
using VALRORIO.Actions;
using VALRORIO.Configs;
using VALRORIO.Data;
using VALRORIO.Path;
using VALRORIO.Utils;

namespace VALRORIO
{
    public class Warrior
    {
        public enum State
        {
            idling,
            waiting,
            moving,
            attacking,
            spelling,
            hurting,
            rushing,
            hitback,
            stone,
            dead,
            win,
            lose,
        }

        public delegate void RunHandler();

        internal virtual void UpdateAbilities()
        {
        }
    }
}
