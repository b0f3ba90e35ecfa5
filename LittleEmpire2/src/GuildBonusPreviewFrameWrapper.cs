/*
 * Frame behaviour whose Awake copies only the enabled flag from an XData component; Start does
 * nothing.
 */
using UnityEngine;

public class GuildBonusPreviewFrameWrapper : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    void Awake()
    {
        XDataGuildBonusPreviewFrameWrapper xdata = GetComponent<XDataGuildBonusPreviewFrameWrapper>();
        if (xdata != null)
        {
            this.enabled = xdata.enabled;
        }
    }

}
