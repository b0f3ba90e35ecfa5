/*
 * Compares two values that a pair of ParamGetter objects read from the same bullet. It uses one
 * comparator fixed at construction, with a small tolerance so that nearly equal doubles count as
 * equal.
 */
using System;

namespace VALRORIO.Configs
{
  public class Condition
  {
    private readonly double THRESHOLD = 0.0001;

    private ParamGetter left;
    private ParamGetter right;
    private Condition.Comparator comparator;

    public Condition(ParamGetter left, ParamGetter right, Condition.Comparator comparator)
    {
      this.left = left;
      this.right = right;
      this.comparator = comparator;
    }

    /// <summary>
    /// Each case applies the tolerance. For left 1.00005 and right 1.0, the gap is 0.00005: equal
    /// passes, bigger fails because the gap is not above 0.0001, and biggerEqual passes. An
    /// unlisted comparator value fails.
    /// </summary>
    internal bool Pass(global::VALRORIO.Actions.Bullet bullet)
    {
      double leftValue = this.left.Get(bullet);
      double rightValue = this.right.Get(bullet);
      switch (this.comparator)
      {
        case Condition.Comparator.equal:
          return Math.Abs(leftValue - rightValue) <= THRESHOLD;
        case Condition.Comparator.notEqual:
          return Math.Abs(leftValue - rightValue) > THRESHOLD;
        case Condition.Comparator.bigger:
          return leftValue - rightValue > THRESHOLD;
        case Condition.Comparator.smaller:
          return rightValue - leftValue > THRESHOLD;
        case Condition.Comparator.biggerEqual:
          return leftValue - rightValue >= -THRESHOLD;
        case Condition.Comparator.smallerEqual:
          return rightValue - leftValue >= -THRESHOLD;
        default:
          return false;
      }
    }

    public enum Comparator
    {
      equal,
      notEqual,
      bigger,
      smaller,
      biggerEqual,
      smallerEqual,
    }
  }
}
