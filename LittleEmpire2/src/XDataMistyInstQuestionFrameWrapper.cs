/*
 * Holds a title label and lists of toggles and option labels for a question frame, and registers
 * with CodeUpdateManager on Awake.
 */
using UnityEngine;
using System.Collections.Generic;

public class XDataMistyInstQuestionFrameWrapper : MonoBehaviour
{
    public UILabel TitleLabel;
    public List<UIToggle> Toggles;
    public List<UILabel> Options; 
    void Awake()
    {
        CodeUpdateManager.Instance.bind(GetType().Name, gameObject); 
    }
    
    // Use this for initialization
    void Start () {
    
    }
}
