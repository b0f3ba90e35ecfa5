/*
 * Supplies a Condition with the sex value from the bullet source's config.
 */
namespace VALRORIO.Configs
{
  public class SourceSexGetter : ParamGetter
  {
    public SourceSexGetter()
    {
    }

    public double Get(global::VALRORIO.Actions.Bullet bullet)
    {
      return bullet.source.config.sex;
    }
  }
}
