/// <summary>
/// The press state of a hero list item.
/// </summary>
public enum OperationState
{
    OperationNone,
    OperationPressing,
    OperationPressed,
    OperationReleased,
}
