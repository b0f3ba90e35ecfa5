/*
 * A plain data holder for one hit-point popup: its text, how it is shown, the damage type and the
 * font, all set once in the constructor and kept as public fields.
 */
using UnityEngine;
using config;
using VALRORIO;
using LittleEmpire2.GameLogic.DataSystem;
using VALRORIO.Data;
using LittleEmpire2.GameLogic.GameState;

namespace LittleEmpire2.GameLogic.LogicObjs
{
    public class HPItem
    {
        public DamageType damageType;
        public string text; 
        public EHPShowType type;
        public EHPFontType fontType;

        public HPItem(string text, EHPShowType type, DamageType damageType, EHPFontType fontType)
        {
            this.type = type;
            this.text = text;
            this.damageType = damageType;
            this.fontType = fontType;
        }
    }
}
