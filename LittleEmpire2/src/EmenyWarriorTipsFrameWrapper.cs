/*
 * Slides an enemy stats tip in and out with a four-state machine driven by Update. SetInfo stores
 * the numbers and, when the tip is hidden, fills the labels and starts moving Root up at speed
 * units per second until it reaches endPos.y. A timed Invoke of CloseMySelf two seconds after each
 * show moves it back down to startPos.y. If SetInfo arrives while the tip is not hidden,
 * haveToShow makes it hide first, and Update reshows it with the new values once it reaches the
 * hidden state.
 */
using UnityEngine;

public class EmenyWarriorTipsFrameWrapper : MonoBehaviour {
	private enum MyState
	{
		eHide,
		eShow,
		eShowing,
		eHiding
	}

	public UILabel HP;

	public UILabel Attack;

	public UILabel Defence;

	public UILabel Attack2;

	public UILabel Defence2;

	public UILabel Distance;

	public GameObject Root;

	/// <summary>
	/// Set when new values must be shown after the current hide finishes; cleared when the slide-in
	/// completes.
	/// </summary>
	private bool haveToShow;

	private float myHp;

	private float myDef;

	private float myDef2;

	private float myAttack;

	private float myAttack2;

	private float myDis;

	/// <summary>
	/// Defaults to eHide, the first enum value.
	/// </summary>
	private EmenyWarriorTipsFrameWrapper.MyState eState;

	private Vector3 endPos = new Vector3(0f, -300f, 0f);

	private Vector3 startPos = new Vector3(0f, -350f, 0f);

	/// <summary>
	/// Units per second; the 50 units between startPos and endPos take 0.05s.
	/// </summary>
	private float speed = 1000f;

	private void Start()
	{
	}

	private void Update()
	{
		if (this.eState == EmenyWarriorTipsFrameWrapper.MyState.eHide)
		{
			if (this.haveToShow)
			{
				this.StartShow();
			}
		}
		else if (this.eState == EmenyWarriorTipsFrameWrapper.MyState.eShow)
		{
		}
		else if (this.eState == EmenyWarriorTipsFrameWrapper.MyState.eShowing)
		{
			float posY = this.Root.transform.localPosition.y + Time.deltaTime * this.speed;
			// Clamps to endPos so a large frame step cannot overshoot.
			if (posY > this.endPos.y)
			{
				posY = this.endPos.y;
				this.eState = EmenyWarriorTipsFrameWrapper.MyState.eShow;
				this.haveToShow = false;
			}
			this.Root.transform.localPosition = new Vector3(this.Root.transform.localPosition.x, posY, this.Root.transform.localPosition.z);
		}
		else if (this.eState == EmenyWarriorTipsFrameWrapper.MyState.eHiding)
		{
			float posY = this.Root.transform.localPosition.y - Time.deltaTime * this.speed;
			if (posY < this.startPos.y)
			{
				posY = this.startPos.y;
				this.eState = EmenyWarriorTipsFrameWrapper.MyState.eHide;
			}
			this.Root.transform.localPosition = new Vector3(this.Root.transform.localPosition.x, posY, this.Root.transform.localPosition.z);
		}
	}

	/// <summary>
	/// Values are stored, not shown; FillContent copies them to the labels only when a show starts.
	/// </summary>
	public void SetInfo(float hp, float attack, float attack2, float def, float def2, float dis = 0f)
	{
		this.myHp = hp;
		this.myAttack = attack;
		this.myDef = def;
		this.myAttack2 = attack2;
		this.myDef2 = def2;
		this.myDis = dis;
		if (this.eState != EmenyWarriorTipsFrameWrapper.MyState.eHide)
		{
			this.haveToShow = true;
			this.CloseMySelf();
		}
		else
		{
			this.StartShow();
		}
	}

	/// <summary>
	/// Moves from Root's current position rather than resetting it to startPos. CancelInvoke drops
	/// any pending close, so each show gets a full two seconds.
	/// </summary>
	private void StartShow()
	{
		this.FillContent();
		this.eState = EmenyWarriorTipsFrameWrapper.MyState.eShowing;
		base.CancelInvoke();
		base.Invoke("CloseMySelf", 2f);
	}

	private void CloseMySelf()
	{
		this.eState = EmenyWarriorTipsFrameWrapper.MyState.eHiding;
	}

	private void FillContent()
	{
		this.HP.text = this.myHp.ToString();
		this.Defence.text = this.myDef.ToString();
		this.Attack.text = this.myAttack.ToString();
		this.Defence2.text = this.myDef2.ToString();
		this.Attack2.text = this.myAttack2.ToString();
		this.Distance.text = this.myDis.ToString();
	}

	private void Awake()
	{
		XDataEmenyWarriorTipsFrameWrapper data = base.GetComponent<XDataEmenyWarriorTipsFrameWrapper>();
		if (data != null)
		{
			this.enabled = data.enabled;
			this.HP = data.HP;
			this.Attack = data.Attack;
			this.Defence = data.Defence;
			this.Attack2 = data.Attack2;
			this.Defence2 = data.Defence2;
			this.Distance = data.Distance;
			this.Root = data.Root;
		}
	}
}
