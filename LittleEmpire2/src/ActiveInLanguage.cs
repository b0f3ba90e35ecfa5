/*
 * Shows its GameObject at Awake only if the current language style equals ActivateForStyle; a
 * disabled component leaves it unchanged.
 */
using UnityEngine;
using LittleEmpire2;

public class ActiveInLanguage : MonoBehaviour
{
    public LittleEmpire2.MultilanguageMgr.LanguageStyle ActivateForStyle;

    private void Awake()
    {
        if (enabled)
            gameObject.SetActive(MultilanguageMgr.GetCurrentLanguageStyle() == ActivateForStyle);
    }
}
