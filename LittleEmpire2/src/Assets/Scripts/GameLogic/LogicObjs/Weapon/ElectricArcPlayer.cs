namespace Assets.Scripts.GameLogic.LogicObjs.Weapon
{
    /// <summary>
    /// The electric arc weapon's player, as the battle's weapons name it: the skill show's arc
    /// player, which draws the arc to its target until it closes.
    /// </summary>
    public class ElectricArcPlayer : LittleEmpire2.SkillPlayer.ElectricArcPlayerForSkillShow
    {
    }
}
