/*
 * Description label plus forum and feedback buttons for a feedback frame, registered with
 * CodeUpdateManager on Awake.
 */
using UnityEngine;

public class XDataFeedbackFrameWrapper : MonoBehaviour
{
    public UILabel LabDesc;

    public UIButton BtnForum;

    public UIButton BtnFeedback;

    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
    }
}
