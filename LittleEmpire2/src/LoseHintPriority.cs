/*
 * Ranks four kinds of lose hint as int constants, starting from zero.
 */
using UnityEngine;

public class LoseHintPriority
{
    //数字越小，优先级越高
    public const int CanLevelUpHero = 0;
    public const int CanEvolveEquipOrCanStrengthenEquip = 1;
    public const int CanSoldierLevelUp = 2;
    public const int CanSkillLevelUp = 3;
}
