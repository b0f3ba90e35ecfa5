using UnityEngine;

/// <summary>
/// The name the XData components use for LittleEmpire2.GameLogic.UI.Singleton: the one instance
/// of T, found in the scene or made on a persistent object.
/// </summary>
public class SingletonMonoBehavior<T> : LittleEmpire2.GameLogic.UI.Singleton<T> where T : MonoBehaviour
{
}
