/*
 * Awake copies the grid, the item template, the title label and the enabled flag from
 * XDataAppPraiseFrameWrapper, when that component is present.
 */
using UnityEngine;
using LittleEmpire2.GameLogic.UI;

    public partial class AppPraiseFrameWrapper : MonoBehaviour
    {
        private void Awake()
        {
            XDataAppPraiseFrameWrapper xData = GetComponent<XDataAppPraiseFrameWrapper>();
            if (xData != null)
            {
                this.enabled = xData.enabled;
                GridObj = xData.GridObj;
                ItemObj = xData.ItemObj;
                Title = xData.Title;
            }
        }
    }
