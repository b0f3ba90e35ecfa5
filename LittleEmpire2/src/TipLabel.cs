/*
 * Shows a random localized tip on the attached UILabel at Start. The keys of all texts whose IDs
 * start with "tips_" are queried once and cached in a static list that every instance and GetTip
 * share.
 */
using UnityEngine;
using System.Collections.Generic;
using LittleEmpire2;

[RequireComponent(typeof(UILabel))]
public class TipLabel : MonoBehaviour {

    const string TipPrefix = "tips_";
    static List<string> tipKeys;

    UILabel label;

	// Use this for initialization
	void Awake ()
    {        
        label = GetComponent<UILabel>();
	}

    void Start()
    {
        if (tipKeys == null)
        {
            tipKeys = MultilanguageMgr.QueryIDsWithPrefix(TipPrefix);
        }
        label.text = GetTip();
    }

    public static string GetTip()
    {
        if (tipKeys == null)
        {
            tipKeys = MultilanguageMgr.QueryIDsWithPrefix(TipPrefix);
        }

        // The integer form of Random.Range excludes the upper bound, so any key index from 0 to
        // Count - 1 can be picked.
        return MultilanguageMgr.GetMutiText(tipKeys[Random.Range(0, tipKeys.Count)]);
    }
}
