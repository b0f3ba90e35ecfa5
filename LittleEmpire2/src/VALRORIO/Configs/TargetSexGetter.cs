/*
 * Supplies a Condition with the sex value from the bullet target's config.
 */
namespace VALRORIO.Configs
{
  public class TargetSexGetter : ParamGetter
  {
    public TargetSexGetter()
    {
    }

    public double Get(global::VALRORIO.Actions.Bullet bullet)
    {
      return bullet.target.config.sex;
    }
  }
}
