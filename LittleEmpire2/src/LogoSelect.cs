/*
 * Shows its GameObject at Awake only if its Language field is en_US.
 */
using UnityEngine;
using LittleEmpire2;

public class LogoSelect : MonoBehaviour
{
    public LittleEmpire2.MultilanguageMgr.LanguageID Language;
    private void Awake()
    {
        if (enabled)
            gameObject.SetActive(MultilanguageMgr.LanguageID.en_US == Language);
    }
}
