/*
 * Animates the orthographic size of a Camera on this object to open and close a GUI frame. On
 * enable it tweens from ScaleFrom to 1 with easeOutBack. If the frame asked to skip the show
 * animation once, the size is instead set straight to 1. PlayCloseAni tweens back out to
 * ScaleFrom; when it finishes, it marks the frame's close animation done and deactivates the frame
 * through GUIFrameMgr. OnDisable clears both frame flags and sets the camera size to 1000.
 */
using UnityEngine;
using LittleEmpire2.GameLogic.UI;

public class GUIShowAnim : MonoBehaviour
{
    private GUIFrame Frame;
    public delegate void ScaleCompletedHandler();
    public delegate void ScaleUpdateHandler(float size);
    public ScaleCompletedHandler ScaleCompletedCallback;
    public ScaleUpdateHandler ScaleUpdateCallback;

    public float CloseAnimationTime = 0.1f;

    public float OpenAnimationTime = 0.2f;

    public float ScaleFrom = 1.1f;

    float ScaleToSize = 1.0f;

    public float minSize = 0.9f;

    public float outBackParam = 5.0f;

    void OnEnable()
    {
        if (Frame != null && Frame.IgnoreShowAniOnce == true)
        {
            if (GetComponent<Camera>() != null)
                GetComponent<Camera>().orthographicSize = 1;
            return;
        }
        // iTween passes each interpolated value to ScaleUpdate and calls ScaleCompleted when done,
        // finding both by method name on this GameObject.
        iTween.ValueTo(gameObject, iTween.Hash("from", ScaleFrom, "to", ScaleToSize, "time", OpenAnimationTime, "delay", 0.05f, "easetype", iTween.EaseType.easeOutBack, "onupdate", "ScaleUpdate", "oncomplete", "ScaleCompleted"));
    }
        
    void OnDisable()
    {
        if (Frame != null)
        {
            Frame.IsCloseAniDone = false;
            Frame.IgnoreShowAniOnce = false;
        }
        if (GetComponent<Camera>() != null)
            GetComponent<Camera>().orthographicSize = 1000;
    }

    private void ScaleCompleted()
    {
        if (ScaleCompletedCallback != null)
        {
            ScaleCompletedCallback();
        }
    }

    private void ScaleUpdate(float size)
    {
        if (null == GetComponent<Camera>())
        {
            return;
        }
        // Undershoot below the target is amplified by outBackParam and clamped at minSize, while
        // values at or above 1 pass unchanged. Example with defaults: 0.99 becomes 1 - 0.01 * 5 =
        // 0.95, and 0.97 gives 0.85, which is clamped to 0.9.
        if (size < ScaleToSize)
        {
            float sizeDis = ScaleToSize - size;
            sizeDis *= outBackParam;
            size = ScaleToSize - sizeDis;
            if (size < minSize)
                size = minSize;
        }
        GetComponent<Camera>().orthographicSize = size;
        if (ScaleUpdateCallback != null)
        {
            ScaleUpdateCallback(size);
        }
    }

    public void SetFrame(GUIFrame frm)
    {
        Frame = frm;
    }

    public void PlayCloseAni()
    {
        iTween.ValueTo(gameObject, iTween.Hash("from", ScaleToSize, "to", ScaleFrom, "time", CloseAnimationTime, "easetype", iTween.EaseType.easeInBack, "onupdate", "ScaleUpdate", "oncomplete", "OnCloseFinished"));
    }

    public float GetCameraStartSize()
    {
        return ScaleFrom;
    }

    private void OnCloseFinished()
    {
        if (Frame != null)
        {
            Frame.IsCloseAniDone = true;
            LittleEmpire2.App.Game.GUIFrameMgr.DeActive(Frame.ID,false);
        }
    }
    private void Awake()
    {
        var showAnim = GetComponent<XDataGUIShowAnim>();
        if (showAnim != null)
        {
            enabled = showAnim.enabled;
            CloseAnimationTime = showAnim.CloseAnimationTime;
            OpenAnimationTime = showAnim.OpenAnimationTime;
            ScaleFrom = showAnim.ScaleFrom;
            minSize = showAnim.minSize;
            outBackParam = showAnim.outBackParam;
        }
    }
}
