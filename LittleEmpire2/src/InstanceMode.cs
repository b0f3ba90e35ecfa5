/// <summary>
/// The two difficulty modes of the instance map; the map toggles between them by value.
/// </summary>
public enum InstanceMode
{
    Normal,
    Elite,
}
