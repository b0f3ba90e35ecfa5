/*
 * Resumes a paused game on click. When the indicator is unset or active and Time.timeScale is 0,
 * it sets the scale to 1.2 and sends ResetSkillGuide up the hierarchy, then sends the function
 * name and param of this object's QuickIntMessage the same way.
 */
using UnityEngine;

public class TimeScaleRecover : MonoBehaviour 
{
    public GameObject Indictor;
    void OnClick()
    {
        if (null == Indictor || Indictor.activeSelf)
        {
            if (Time.timeScale == 0)
            {
                Time.timeScale = 1.2f;
                SendMessageUpwards("ResetSkillGuide");

                // A QuickIntMessage must be on the same object, because its fields are read
                // without a null check.
                QuickIntMessage tmpComp = GetComponent<QuickIntMessage>();
                SendMessageUpwards(tmpComp.functionName, tmpComp.param);
            }
        }        
    }

    private void Awake()
    {
        XDataTimeScaleRecover tmpData = GetComponent<XDataTimeScaleRecover>();
        if (tmpData != null)
        {
            enabled = tmpData.enabled;
            Indictor = tmpData.Indictor;
        }
    }
}
