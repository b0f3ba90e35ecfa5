/// <summary>
/// Two values kept together, as a battle result's dead list and the crusade buff hand them on.
/// </summary>
public class Pair<T1, T2>
{
    public T1 First;
    public T2 Second;

    public Pair()
    {
    }

    public Pair(T1 first, T2 second)
    {
        First = first;
        Second = second;
    }
}
