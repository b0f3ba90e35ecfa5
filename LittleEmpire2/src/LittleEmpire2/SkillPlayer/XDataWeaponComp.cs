/*
 * Registers its GameObject and runtime class name with the CodeUpdateManager singleton when Awake
 * runs; it holds no data of its own.
 */
namespace LittleEmpire2.SkillPlayer
{
    using UnityEngine;

    public class XDataWeaponComp : MonoBehaviour
    {
        private void Awake()
        {
            SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(base.GetType().Name, base.gameObject);
        }

        private void Start()
        {
        }
    }
}
