/*
 * Shows a toast message whose child position and alpha tweens restart each time the object is
 * enabled. ShowMessage sets the text, deactivates the object if it is active and schedules
 * SetSelfActive after Delay seconds. Reactivation then runs OnEnable, which replays the tweens
 * from the start. OnToastFadeOut hides the toast again.
 */
using UnityEngine;

public class ToastView : MonoBehaviour
{

    public UILabel MessageLabel;

    public UIWidget MessageWidget;

    TweenPosition[] positionTweens;
    TweenAlpha[] alphaTweens;

    void Awake()
    {
        var customData = GetComponent<XDataToastView>();
        if (customData != null)
        {
            enabled = customData.enabled;
            MessageLabel = customData.MessageLabel;
            MessageWidget = customData.MessageWidget;
        }

        // The tweens are gathered once, and by default GetComponentsInChildren only finds
        // components on active children.
        positionTweens = GetComponentsInChildren<TweenPosition>();
        alphaTweens = GetComponentsInChildren<TweenAlpha>();
    }

    void OnEnable()
    {
        foreach (var tween in positionTweens)
        {
            tween.ResetToBeginning();
            tween.PlayForward();
        }
        foreach (var tween in alphaTweens)
        {
            tween.ResetToBeginning();
            tween.PlayForward();
        }
    }

    void OnDisable()
    {

    }

    void SetSelfActive(){
        gameObject.SetActive(true);
    }

    public void ShowMessage(string message, float Delay = 0.0f)
    {
        MessageLabel.text = message;
        if (gameObject.activeInHierarchy)
        {
            // Deactivating first means the later SetActive(true) fires OnEnable again, so an
            // already visible toast restarts its animation.
            gameObject.SetActive(false);
            Invoke("SetSelfActive", Delay);
        }
        else
        {
            Invoke("SetSelfActive", Delay);
        }
    }

    public void OnToastFadeOut()
    {
        gameObject.SetActive(false);
    }
}
