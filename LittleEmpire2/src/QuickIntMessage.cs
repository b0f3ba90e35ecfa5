/*
 * Sends a named message with an int argument when the configured NGUI input event occurs on its
 * object. Each handler checks that the component is enabled and that the event matches trigger. If
 * functionName is set, Send then posts a GUISendUpwardsMsg carrying this object, functionName and
 * param to the frame manager's message manager and plays the click sound. Awake overrides the
 * fields from an XDataQuickIntMessage on the same object when present.
 */
using UnityEngine;
using LittleEmpire2;
using LittleEmpire2.GameLogic.UI;

/// <summary>
/// Attach this script to any button for quick event notification.
/// Example: Notify = Notification.On Click, Receiver = UI Root, Function = MyFunction(GameObject go)
/// </summary>

public class QuickIntMessage : MonoBehaviour
{
	public string functionName;
    public XDataQuickIntMessage.Trigger trigger = XDataQuickIntMessage.Trigger.OnClick;
    public int param;

	bool mStarted = false;
	bool mHighlighted = false;

	void Start ()
    {
		mStarted = true;
	}

	/// <summary>
	/// Re-checks hover on re-enable, only after Start has run and only if the object was
	/// highlighted when last seen, so a mouse-out trigger can still fire.
	/// </summary>
	void OnEnable ()
    {
		if (mStarted && mHighlighted)
        {
			OnHover(UICamera.IsHighlighted(gameObject));
		}
	}

	void OnHover (bool isOver)
    {
		if (enabled)
        {
			if (isOver && trigger == XDataQuickIntMessage.Trigger.OnMouseOver ||
                !isOver && trigger == XDataQuickIntMessage.Trigger.OnMouseOut)
			{
				Send();
			}
			mHighlighted = isOver;
		}
	}

	void OnPress (bool isPressed)
    {
        if (enabled)
        {
            if (isPressed && trigger == XDataQuickIntMessage.Trigger.OnPress || !isPressed && trigger == XDataQuickIntMessage.Trigger.OnRelease)
            {
                Send();
            }
        }
    }

	void OnClick ()
    {
		if (enabled && trigger == XDataQuickIntMessage.Trigger.OnClick)
        {
			Send();
		}
	}

    void OnDoubleClick()
    {
        if (enabled && trigger == XDataQuickIntMessage.Trigger.OnDoubleClick)
        {
            Send();
        }
    }

	void Send ()
    {
        if (!string.IsNullOrEmpty(functionName))
        {
            App.Game.GUIFrameMgr.GUIMsgMgr.SendMsg(new GUISendUpwardsMsg(gameObject, functionName, param, SendMessageOptions.DontRequireReceiver));
            App.SoundMgr.Play(LittleEmpire2.Base.Sound.AudioResources.clickbutton);
        }
	}

    private void Awake()
    {
        XDataQuickIntMessage data = GetComponent<XDataQuickIntMessage>();
        if (data != null)
        {
            this.enabled = data.enabled;
            this.functionName = data.functionName;
            this.trigger = data.trigger;
            this.param = data.param;
        }
    }
}
