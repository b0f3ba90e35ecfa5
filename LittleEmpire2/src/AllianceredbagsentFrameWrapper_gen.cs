using UnityEngine;
using LittleEmpire2.GameLogic.UI;

    public partial class AllianceredbagsentFrameWrapper : MonoBehaviour
    {
        /// <summary>
        /// Takes the label references from XData when it is present. AllianceId and the amounts are
        /// set later at run time, not here.
        /// </summary>
        private void Awake()
        {
            XDataAllianceredbagsentFrameWrapper xData = GetComponent<XDataAllianceredbagsentFrameWrapper>();
            if (xData != null)
            {            
                this.enabled = xData.enabled;
                CurMojo= xData.CurMojo;
                Mojo1= xData.Mojo1;
                Mojo2= xData.Mojo2;
                Mojo3= xData.Mojo3;
            }
        }
    }
