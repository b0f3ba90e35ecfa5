/*
 * Passes a bullet only if every Condition in its array passes. Checking stops at the first
 * failure, and an empty array passes.
 */
namespace VALRORIO.Configs
{
  public class Conditions
  {
    public int id;
    public global::VALRORIO.Configs.Condition[] conditions;

    public Conditions()
    {
    }

    internal bool Pass(global::VALRORIO.Actions.Bullet bullet)
    {
      foreach (global::VALRORIO.Configs.Condition condition in conditions)
      {
        if (!condition.Pass(bullet))
          return false;
      }
      return true;
    }
  }
}
