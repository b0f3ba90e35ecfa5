/*
 * Shows up to Items.Length hero slots from a List<PBViewHero> passed as an object: slot i is
 * turned on and refreshed with hero i, and slots beyond the list's end are hidden. Heroes beyond
 * the number of slots are ignored.
 */
using UnityEngine;
using System.Collections.Generic;
using LittleEmpire2.GameLogic.UI.Extension;
using LittleEmpire2.GameLogic.DataSystem;

using view;

[System.Serializable]
public class FightHeroItemContainer : MonoBehaviour
{
    public GameObject[] Items;

    void InitiateByData(object data)
    {
        List<PBViewHero> heros = (List<PBViewHero>)data;

        for (int i = 0; i < Items.Length; i++)
        {
            if (i < heros.Count)
            {
                Items[i].SetActive(true);
                Items[i].GetComponent<FightHeroItem>().RefreshUI(heros[i]);
            }
            else
            {
                Items[i].SetActive(false);
            }
        }

        // 消除刷新麻烦
        this.gameObject.SetActive(false);
        // Toggling the object off and on fires OnDisable and OnEnable on it and its children.
        this.gameObject.SetActive(true);
    }

    void Awake()
    {
        XDataFightHeroItemContainer xData = GetComponent<XDataFightHeroItemContainer>();
        if (xData != null)
        {
            enabled = xData.enabled;
            Items = xData.Items;
        }

    }
} 
