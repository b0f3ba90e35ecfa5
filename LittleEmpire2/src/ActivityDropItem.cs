/*
 * Holds one drop-rule row's title and content labels, taking them and the enabled flag from an
 * attached XDataActivityDropItem in Awake.
 */
using UnityEngine;

public class ActivityDropItem : MonoBehaviour
{
    public UILabel LabTitle;
    public UILabel LabContent;

    void Awake()
    {
        var customData = GetComponent<XDataActivityDropItem>();
        if (customData != null)
        {
            enabled = customData.enabled;
            LabTitle = customData.LabTitle;
            LabContent = customData.LabContent;
        }
    }
}
