/*
 * Turns a held press into repeated onLongPress calls. OnPress records the press, Update fires
 * again every LongPressInterval seconds while the button is held, and releasing or dragging past a
 * threshold fires once more. Start appends a delegate that passes the GameObject and the live
 * longPressStart value to the action set through RegisterClickEvent.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class UIRepeatButton : MonoBehaviour
{
    [HideInInspector]
	public bool longPressStart = false;
	
	
	private static readonly float LongPressStartTime = 0.5f;
	[Range(0, 2f)]
	[SerializeField]
	[Header("Long Press Time Intervals")]
	public float LongPressInterval = 0.5f;

	[HideInInspector]
	public List<EventDelegate> onLongPress = new List<EventDelegate>();
	
	float pressTime;
	bool isPressed;
	float allowableMovement;
	Vector2 screenPos;


	public Action<GameObject,System.Boolean> onPressEventHandler = null;
	EventDelegate mEventDelegate = null;
	
	void Awake ()
	{
		screenPos.x = -1f;
        screenPos.y = -1f;
	}
	
	void Start()
	{
		BoxCollider col = GetComponent<BoxCollider>();
		// The drag threshold is half the collider width converted to screen pixels; e.g. width 100
		// with adjustment 1 gives 50.
		allowableMovement = col.size.x / (2 * UIRoot.GetPixelSizeAdjustment(gameObject));
		
		TriggerEvent();
	}
	
	void OnClick()
	{
		longPressStart = false;
	}
	
	void OnPress (bool pressed)
	{
		if(pressed)
		{
		}
		else
		{
			longPressStart = false;
			pressTime = 0;
			
			// This fires on release only if a drag has not already cancelled the press;
			// longPressStart is already false here, so the handler receives false.
			if (isPressed) EventDelegate.Execute(onLongPress);
		}
		isPressed = pressed;
	}
	
	void OnDrag(Vector2 delta)
	{
		if (UICamera.currentTouch != null)
        {
            // A value of -1 means the button's screen position is not cached yet; it is computed
            // on the first drag and reused afterwards.
            if (screenPos.x == -1f)
            {
                screenPos = UICamera.currentCamera.WorldToScreenPoint(transform.position);
            }

            // Has the touch moved far enough to be considered a drag?
            if (isPressed && (Math.Abs(screenPos.x - UICamera.currentTouch.pos.x) > allowableMovement
                || Math.Abs(screenPos.y - UICamera.currentTouch.pos.y) > allowableMovement))
            {
				isPressed = false;
            	longPressStart = false;
            	
				EventDelegate.Execute(onLongPress);
            }
        }
	}
	

	
	
	void Update()
	{
		if(longPressStart)
		{
			if(isPressed)
			{
				pressTime += Time.deltaTime;
				if(pressTime > LongPressInterval)
				{
					pressTime = 0;
					
					EventDelegate.Execute(onLongPress);
				}
			}
		}
		else
		{
			if(isPressed)
			{
				pressTime += Time.deltaTime;
				if( pressTime > LongPressInterval )
				{
					pressTime = 0;
					// This is set before executing, so the bound longPressStart parameter reads
					// true for this first call and every later repeat.
					longPressStart = true;
					
					EventDelegate.Execute(onLongPress);
				}
			}
		}
	}
	
	public void RegisterClickEvent(Action<GameObject,System.Boolean> action)
	{
		this.onPressEventHandler = action;
	}
	
	
	public void OnPressEvent(UnityEngine.GameObject sender, bool longPress)
	{
		if (onPressEventHandler != null)
		{
			onPressEventHandler(sender, longPress);
		}
	}
	
	void TriggerEvent()
	{
		mEventDelegate = new EventDelegate(this, "OnPressEvent");
		
		// The second parameter is bound to the field by name, so its value is read when the
		// delegate runs, not when it is built.
		mEventDelegate.parameters[0] = new EventDelegate.Parameter(gameObject, "gameObject");
		mEventDelegate.parameters[1] = new EventDelegate.Parameter(this, "longPressStart");
		
		onLongPress.Add(mEventDelegate);
	}
}
