/*
 * Sets the description text of a building sell frame and defines UpgardeInfo, a plain pair of
 * level and type.
 */
using System;
using UnityEngine;
using LittleEmpire2;
using LittleEmpire2.GameLogic;
using rpc;
using config;

public class BuildingSellFrameWrapper : MonoBehaviour
{
    public GameObject Desc; 
    // Use this for initialization
    void Start()
    {

    }

    /// <summary>
    /// Desc must have a UILabel. The text is written as given, with no lookup or formatting.
    /// </summary>
    public void SetBuildingSellDesc(string Text)
    {
        UILabel label = Desc.GetComponent<UILabel>();
        label.text = Text;
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// When an XData component is present, its enabled flag and Desc reference replace the
    /// serialized ones.
    /// </summary>
    void Awake()
    {
        XDataBuildingSellFrameWrapper xdata = base.GetComponent<XDataBuildingSellFrameWrapper>();
        if (xdata != null)
        {
            base.enabled = xdata.enabled;
            Desc = xdata.Desc;
        }
    }

}

public class UpgardeInfo
{
    public int Level;
    public int Type;
}
