using UnityEngine;

namespace LittleEmpire2.GameLogic.GameState
{
    // A city script on the main camera; BuildingState removes it on leaving the city. Its callers ask nothing more of it.
    public class HeroWandering : MonoBehaviour
    {
    }
}
