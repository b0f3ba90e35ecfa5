/*
 * Offers one public method that deactivates the GameObject it sits on.
 */
using LittleEmpire2.GameLogic.DataSystem;
using UnityEngine;

public class TweenOverFuns : MonoBehaviour
{
    public void DisableGameObj()
    {
        gameObject.SetActive(false);
    }
}
