using UnityEngine;

/// <summary>
/// The city's path finding under the "APath" object: it is set up for the city's level, and the
/// buildings that are still being placed are counted, so that the walkable area is only rebuilt
/// once none is waiting.
/// </summary>
public class PathfindingManager : MonoBehaviour
{
    public int CityLevel { get; private set; }

    public int WaitingBuildings { get; private set; }

    public bool IsReady
    {
        get { return enabled && WaitingBuildings == 0; }
    }

    public void Initiate(int cityLevel)
    {
        CityLevel = cityLevel;
        WaitingBuildings = 0;
    }

    public void WaitBuilding(bool wait)
    {
        WaitingBuildings += wait ? 1 : -1;
        if (WaitingBuildings < 0) WaitingBuildings = 0;
    }
}
