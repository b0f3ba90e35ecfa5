/*
 * Holds a notice table, a scroll view, and title and content labels, and registers with
 * CodeUpdateManager on Awake.
 */
using UnityEngine;

public class XDataServerNoticeFrameWrapper : MonoBehaviour
{
    public UITable TableNotice;
    public UIScrollView ScrollView;

    public UILabel LabTitle;
    public UILabel LabContent;

    void Awake()
    {
        CodeUpdateManager.Instance.bind(GetType().Name, gameObject); 
    }
}
