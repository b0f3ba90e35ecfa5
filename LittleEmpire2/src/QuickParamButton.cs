/*
 * Button that sends a QuickParamMsg carrying _int, _long, _float and _string when its configured
 * NGUI event occurs, and also repeats while held. Handlers check enabled and trigger; press and
 * release also track isPressed for the hold timer in Update. _float is overwritten per send: press
 * time on press or release, 0 on click, double click and hold repeats. Send routes the message
 * either through the frame manager's message manager or up the hierarchy. Awake overrides every
 * field from an XDataQuickParamButton when present.
 */
using UnityEngine;
using LittleEmpire2;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.Base.Sound;

/// <summary>
/// Attach this script to any button for quick event notification.
/// Example: Notify = Notification.On Click, Receiver = UI Root, Function = MyFunction(GameObject go)
/// </summary>

public class QuickParamButton : MonoBehaviour
{
	public string functionName;
    public XDataQuickParamButton.Receiver receiver = XDataQuickParamButton.Receiver.FrameMgr;
    public XDataQuickParamButton.Trigger trigger = XDataQuickParamButton.Trigger.OnClick;

    [Header("Long Press Time Intervals")]
    [Range(0f, 2f)]
    [SerializeField]
    public float LongPressInterval = 0.5f;

    /// <summary>
    /// Set once a hold passes LongPressInterval; from then on, Update repeats Send every interval
    /// while the button is held.
    /// </summary>
    [HideInInspector]
    public bool longPressStart = false;

    private static readonly float LongPressStartTime = 0.5f;
    private float pressTime = 0f;
    /// <summary>
    /// Mirrors NGUI's press state; it is only updated while the component is enabled.
    /// </summary>
    private bool isPressed = false;

    public int _int;
    public long _long;
    public float _float;
    public string _string;

    bool mStarted = false;
	bool mHighlighted = false;

	void Start()
    {
		mStarted = true;
	}

    void OnEnable()
    {
        if (mStarted && mHighlighted)
        {
            OnHover(UICamera.IsHighlighted(gameObject));
        }
    }

    /// <summary>
    /// Clears hold state so a re-enabled button does not continue a hold that began before it was
    /// disabled.
    /// </summary>
    void OnDisable()
    {
        isPressed = false;
        longPressStart = false;

        mStarted = false;
    }

	void OnHover(bool isOver)
    {
		if (enabled)
        {
			if (isOver && trigger == XDataQuickParamButton.Trigger.OnMouseOver ||
                !isOver && trigger == XDataQuickParamButton.Trigger.OnMouseOut)
			{
				Send();
			}
			mHighlighted = isOver;
		}
	}

    void OnPress(bool pressed)
    {
        if (enabled)
        {
            // On the configured press or release event, _float carries pressTime, the seconds
            // counted since the hold began or since the last repeat fired.
            if (pressed && trigger == XDataQuickParamButton.Trigger.OnPress || !pressed && trigger == XDataQuickParamButton.Trigger.OnRelease)
            {
                longPressStart = false;

                _float = pressTime;
                pressTime = 0f;
                Send();
                Debug.Log("---> Press Up");
            }

            isPressed = pressed;
        }
    }

    void OnClick()
    {
        if (enabled && trigger == XDataQuickParamButton.Trigger.OnClick)
        {
            longPressStart = false;

            _float = 0f;
            Send();
        }
    }

    void OnDoubleClick()
    {
        if (enabled && trigger == XDataQuickParamButton.Trigger.OnDoubleClick)
        {
            _float = 0f;
            Send();
        }
    }

   void Update()
    {
        // Hold timing runs whatever trigger is set. While held, pressTime accumulates, and each
        // time it passes LongPressInterval it resets and Send fires with _float 0. With the
        // default 0.5 s, a 1.6 s hold sends at about 0.5, 1.0 and 1.5 s.
        if(longPressStart)
        {
           if(isPressed)
           {
               pressTime += Time.deltaTime;
             if(pressTime > LongPressInterval)
             {
                 pressTime = 0f;
                 _float = 0f;
                 Send();
             }
           }
        }
        else
        {
           if(isPressed)
           {
            pressTime += Time.deltaTime;
            if(pressTime > LongPressInterval)
            {
                 pressTime = 0f;
                 longPressStart = true;
                 _float = 0f;
                Send();
                }
            }
        }
    }

    /// <summary>
    /// Copies the four payload fields into a fresh QuickParamMsg. FrameMgr posts it through the GUI
    /// message manager, UIRoot sends it up the hierarchy with Unity's SendMessageUpwards, and
    /// neither path plays a sound.
    /// </summary>
    void Send()
    {
		if (string.IsNullOrEmpty(functionName))
		{
			return;
		}

        if (receiver == XDataQuickParamButton.Receiver.FrameMgr)
        {
            QuickParamMsg msg = new QuickParamMsg(functionName);
            msg._int = _int;
            msg._long = _long;
            msg._float = _float;
            msg._string = _string;
            App.Game.GUIFrameMgr.GUIMsgMgr.SendMsg(msg);
        }
        else if (receiver == XDataQuickParamButton.Receiver.UIRoot)
        {
            QuickParamMsg param = new QuickParamMsg(functionName);
            param._int = _int;
            param._long = _long;
            param._float = _float;
            param._string = _string;
            SendMessageUpwards(functionName, param, SendMessageOptions.DontRequireReceiver);
        }
    }

    private void Awake()
    {
        XDataQuickParamButton data = GetComponent<XDataQuickParamButton>();
        if (data != null)
        {
            this.enabled = data.enabled;
            this._int = data._int;
            this._long = data._long;
            this._float = data._float;
            this._string = data._string;
            this.functionName = data.functionName;
            this.receiver = data.receiver;
            this.trigger = data.trigger;
        }
    }
}
