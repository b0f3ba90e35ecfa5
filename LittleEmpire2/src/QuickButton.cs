/*
 * Turns NGUI input events on its object into named GUI messages. Each handler (hover, press,
 * click, double click) checks that the component is enabled and that the event matches trigger
 * before calling Send. Send does nothing when functionName is empty. Otherwise it posts either a
 * GUIMsg, or a GUISendUpwardsMsg carrying this object, to the frame manager's message manager, and
 * plays the click sound in both cases. Awake overrides the fields from an XDataQuickButton on the
 * same object when present.
 */
using UnityEngine;
using LittleEmpire2;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.Base.Sound;

/// <summary>
/// Attach this script to any button for quick event notification.
/// Example: Notify = Notification.On Click, Receiver = UI Root, Function = MyFunction(GameObject go)
/// </summary>

public class QuickButton : MonoBehaviour
{
	public string functionName;
    public XDataQuickButton.Receiver receiver = XDataQuickButton.Receiver.FrameMgr;
    public XDataQuickButton.Trigger trigger = XDataQuickButton.Trigger.OnClick;

    bool mStarted = false;
	bool mHighlighted = false;

	void Start ()
    {
		mStarted = true;
	}

    /// <summary>
    /// On re-enable, re-checks hover against the camera's current highlight so a mouse-out or
    /// mouse-over trigger can fire for a change made while disabled; this is skipped before Start
    /// and when the object was not highlighted.
    /// </summary>
    void OnEnable ()
    {
        if (mStarted && mHighlighted)
        { 
			OnHover(UICamera.IsHighlighted(gameObject));
		}
	}

    void OnHover(bool isOver)
    {
        if (enabled)
        {
            // && binds tighter than ||, so this reads as (entering and OnMouseOver) or (leaving
            // and OnMouseOut).
            if (isOver && trigger == XDataQuickButton.Trigger.OnMouseOver || !isOver && trigger == XDataQuickButton.Trigger.OnMouseOut)
            {
                Send();
            }
            mHighlighted = isOver;
        }
    }



    void OnPress(bool isPressed)
    {
		if (enabled)
        {
            if (isPressed && trigger == XDataQuickButton.Trigger.OnPress || !isPressed && trigger == XDataQuickButton.Trigger.OnRelease)
            {
                Send();
            }
        }
    }

    void OnClick()
    {
        if (enabled && trigger == XDataQuickButton.Trigger.OnClick)
        {
            Send();
        }
    }

    void OnDoubleClick()
    {
        if (enabled && trigger == XDataQuickButton.Trigger.OnDoubleClick)
        {
            Send();
        }
    }

    void Send()
    {
		if (string.IsNullOrEmpty(functionName))
		{
			return;
		}

        if (receiver == XDataQuickButton.Receiver.FrameMgr)
        {
            App.Game.GUIFrameMgr.GUIMsgMgr.SendMsg(new GUIMsg(functionName));
            App.SoundMgr.Play(AudioResources.clickbutton);
        }
        else if (receiver == XDataQuickButton.Receiver.UIRoot)
        {
            App.Game.GUIFrameMgr.GUIMsgMgr.SendMsg(new GUISendUpwardsMsg(gameObject, functionName, null, SendMessageOptions.DontRequireReceiver));
            App.SoundMgr.Play(AudioResources.clickbutton);
            
        }
    }

    private void Awake()
    {
        XDataQuickButton data = GetComponent<XDataQuickButton>();
        if (data != null)
        {
            this.enabled = data.enabled;
            this.functionName = data.functionName;
            this.receiver = data.receiver;
            this.trigger = data.trigger;
        }
    }
}
