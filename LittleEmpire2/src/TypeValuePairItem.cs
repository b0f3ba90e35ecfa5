/*
 * Holds a type label and a value label, copied from an XDataTypeValuePairItem when one is present.
 */
using UnityEngine;

public class TypeValuePairItem : MonoBehaviour
{
	public UILabel LabType;
	public UILabel LabValue;

	void Awake()
	{
		XDataTypeValuePairItem xData = GetComponent<XDataTypeValuePairItem>();
		if( xData != null )
		{
			enabled = xData.enabled;
			LabType = xData.LabType;
			LabValue = xData.LabValue;
		}
	}



}
