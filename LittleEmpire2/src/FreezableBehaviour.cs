using UnityEngine;

/// <summary>
/// A behaviour whose timers stop while the battle is frozen for a big spell.
/// </summary>
public class FreezableBehaviour : MonoBehaviour
{
    protected bool frozen;

    public virtual void Freezing(bool enable)
    {
        frozen = enable;
    }
}
