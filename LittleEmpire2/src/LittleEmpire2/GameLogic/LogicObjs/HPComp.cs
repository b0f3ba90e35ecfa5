/*
 * HPComp turns a Warrior's OnDeltaHp events and the Show calls into HPItem entries on a queue that
 * other code reads through Items. Initiate subscribes to the warrior and OnDestoryInternal
 * unsubscribes, so Initiate must run before hp changes are shown.
 */
using System.Collections.Generic;
using UnityEngine;
using VALRORIO;

namespace LittleEmpire2.GameLogic.LogicObjs
{
    /// <summary>
    /// A battle character's hit points on screen: its warrior's hp changes, misses, buffs and
    /// effects are queued as HPItems for the floating texts, and the bar follows the hp rate.
    /// </summary>
    public class HPComp : LogicObjComp
    {
        public override int ID { get { return LogicObj.CharacComps.HPComp; } }

        private Warrior warrior;
        private bool barVisible;
        private readonly Queue<HPItem> items = new Queue<HPItem>();

        public Queue<HPItem> Items
        {
            get { return items; }
        }

        public bool BarVisible
        {
            get { return barVisible; }
        }

        public void Initiate(Warrior warrior)
        {
            this.warrior = warrior;
            warrior.OnDeltaHp += OnDeltaHp;
        }

        protected override void OnDestoryInternal()
        {
            if (warrior != null) warrior.OnDeltaHp -= OnDeltaHp;
        }

        private void OnDeltaHp(Warrior source, int spellType, float delta, DamageType damageType)
        {
            // Deltas that round to zero are dropped; for example, 0.4 shows nothing.
            int value = Mathf.RoundToInt(delta);
            if (value == 0) return;
            EHPShowType type;
            if (warrior.IsHero)
                type = value > 0 ? EHPShowType.eIncreaseHpByHero : EHPShowType.eDecreaseHpByHero;
            else
                type = value > 0 ? EHPShowType.eIncreaseHpByWarrior : EHPShowType.eDecreaseHpByWarrior;
            // Positive values get a "+" prefix, and negative ones already carry their minus sign
            // from ToString.
            items.Enqueue(new HPItem(value > 0 ? "+" + value : value.ToString(), type, damageType, EHPFontType.eNormal));
            // Each hp change resets visibility to IsFighting, so a change after
            // HideHPProgressBarImmediately can show the bar again.
            barVisible = warrior.IsFighting;
        }

        public void ShowMiss()
        {
            items.Enqueue(new HPItem(string.Empty, EHPShowType.eMiss, DamageType.Normal, EHPFontType.eNormal));
        }

        public void ShowBuff(string text)
        {
            items.Enqueue(new HPItem(text, EHPShowType.eBuff, DamageType.Normal, EHPFontType.eNormal));
        }

        public void ShowAddEffect(AbilityType effectType, float value)
        {
            // Any negative value counts as bad, and poison, faint and stone count as bad at any
            // value; for example, poison with 5 is bad.
            bool bad = value < 0 || effectType == AbilityType.poison || effectType == AbilityType.faint || effectType == AbilityType.stone;
            items.Enqueue(new HPItem(effectType.ToString(), bad ? EHPShowType.eBadEffectAdd : EHPShowType.eGoodEffectAdd, DamageType.Normal, EHPFontType.eNormal));
        }

        public void HideHPProgressBarImmediately()
        {
            barVisible = false;
        }
    }
}
