/// <summary>
/// The data of one row of a UIScrollViewPool; each list derives its own.
/// </summary>
public class PoolItemData
{
}
