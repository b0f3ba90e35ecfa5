/*
 * Drives one wandering avatar on the home scene. It stores the walk-area corners and creates one
 * action object per kind on demand, caching each for reuse. Each time an action finishes, a random
 * move, idle or skill action starts 0.1 s later. A click interrupts the current action with a
 * click reaction, and more than ten clicks inside a five-second window play the dead action
 * instead.
 */
using System.Collections.Generic;
using LittleEmpire2.UnityEx;
using UnityEngine;

public class HomeAvatarAI : MonoBehaviour
{
    private Animator _heroAnimator;
    public Vector3 size;
    public Vector2 corTl;
    public Vector2 corTr;
    public Vector2 corBl;
    public Vector2 corBr;
    private HomeAvatarAction currentAction;
    private int repeatCount = 0;
    private float repeatTime = 0;
    private Dictionary<int, HomeAvatarAction> actions = new Dictionary<int, HomeAvatarAction>();

    /// <summary>
    /// Only the first three values are drawn at random. DeadAction and ClickAction are reached only
    /// through OnClick.
    /// </summary>
    private enum ActionEnum
    {
        MoveAction = 0,
        IdelAction = 1,
        SkillAction = 2,
        ActionCount = 3,
        DeadAction = 4,
        ClickAction = 5
    }

    public Animator heroAnimator
    {
        get
        {
            if (_heroAnimator != null) return _heroAnimator;
            _heroAnimator = GetComponent<Animator>();
            return _heroAnimator;
        }
    }

    // Use this for initialization
    public void Init(Vector3 size)
    {
        this.size = size;
        // The corners come from the plane size centred at the origin. For example, size 10 by 6
        // gives corTl (5,-3), corTr (-5,-3), corBl (5,3) and corBr (-5,3).
        corTl = Vector2.zero - new Vector2(-size.x / 2, size.z / 2);
        corTr = Vector2.zero - new Vector2(size.x / 2, size.z / 2);
        corBl = Vector2.zero + new Vector2(size.x / 2, size.z / 2);
        corBr = Vector2.zero + new Vector2(-size.x / 2, size.z / 2);
        // Adds a body-sized box collider so that rays can hit the avatar.
        BoxCollider boxc = gameObject.AddComponent<BoxCollider>();
        boxc.center = new Vector3(0, 0.74f, 0);
        boxc.size = new Vector3(1f, 1.5f, 1f);
        RandomNextAction();
    }

    private void RandomNextAction()
    {
        float wait = 0.1f;
        this.ExecuteLater(() =>
        {
            currentAction = pickAction();
            currentAction.Execute();
        }, wait);
    }

    private void OnActionFinish()
    {
        RandomNextAction();
    }

    private HomeAvatarAction pickAction()
    {
        int index = UnityEngine.Random.Range(0, 3);
        return pickAction(index);
    }

    private HomeAvatarAction pickAction(int key)
    {
        HomeAvatarAction action;
        // Each kind is built once with OnActionFinish as its callback, and later picks reuse the
        // same instance.
        if (!actions.TryGetValue(key, out action))
        {
            switch ((ActionEnum)key)
            {
                case ActionEnum.MoveAction:
                    action = new AvatarMoveAction();
                    break;
                case ActionEnum.IdelAction:
                    action = new AvatarIdleAction();
                    break;
                case ActionEnum.SkillAction:
                    action = new AvatarSkillAction();
                    break;
                case ActionEnum.DeadAction:
                    action = new AvatarDeadAction();
                    break;
                case ActionEnum.ClickAction:
                    action = new AvatarClickAction();
                    break;
            }
            action.Init(gameObject, OnActionFinish);
            actions.Add(key, action);
        }
        return action;
    }

    public void OnClick()
    {
        repeatCount += 1;
        // Clicks are still counted during the dead action but do not interrupt it.
        if (currentAction is AvatarDeadAction)
        {
            return;
        }
        if (currentAction != null)
            currentAction.Break();
        // The eleventh click within the window triggers the dead action and clears both the
        // counter and the timer.
        if (repeatCount > 10)
        {
            currentAction = pickAction(4);
            repeatCount = 0;
            repeatTime = 0;
        }
        else
        {
            currentAction = pickAction(5);
        }
        currentAction.Execute();
    }

    void Start()
    {

    }

    void Update()
    {
        // The timer starts with the first click and is not restarted by later clicks. Once it
        // passes 5 s it discards the count, so the clicks must come quickly to reach the dead
        // action.
        if (repeatCount > 0)
        {
            repeatTime += Time.deltaTime;
            if (repeatTime > 5)
            {
                repeatCount = 0;
                repeatTime = 0;
            }
        }
    }
}
