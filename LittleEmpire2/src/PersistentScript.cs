/// <summary>
/// Marks a component that stays on its object when the object is frozen or pooled.
/// </summary>
public interface PersistentScript
{
}
