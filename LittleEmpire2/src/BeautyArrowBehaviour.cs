/*
 * Runs a guide bubble that plays a scenario's dialogue lines one at a time and then shows an
 * arrow. InitArrow loads the scenario and starts ScenarioCoroutine. The coroutine types each line
 * with TypewritterLabelEffect, plays the line's voice and waits for OnClick. The two share
 * lineToRenew as a handshake. OnShowGuideUI moves the Bound bubble back inside a panel when its
 * corners stick out.
 */
using UnityEngine;
using System.Collections;
using LittleEmpire2.GameLogic;
using LittleEmpire2.Base.Util;
using LittleEmpire2;
using System.Collections.Generic;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.UnityEx;
using LittleEmpire2.Base;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.UI;
using Ionic.Zlib;
using view;
using config;

using Spine;
using LittleEmpire2.GameLogic.Conf;

public class BeautyArrowBehaviour : MonoBehaviour {
    public GameObject ArrowObj;
    public GameObject TipString;

    public UIWidget Bound;
    public SkeletonAnimation Anime;

    /// <summary>
    /// Set by InitArrow; ScenarioCoroutine reads it, so InitArrow must run before the coroutine
    /// starts.
    /// </summary>
    private ScenarioConfig scenario;
    private bool lineToRenew;

    // 声优播放的当前声音id
    private string lastVoice;

    // Use this for initialization
    void Start()
    {
        // Anime is turned on only after the 0.1 s delay passed to ExecuteLater.
        this.ExecuteLater(() =>
        {
            Anime.gameObject.SetActive(true);
        }, 0.1f);
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void InitArrow(int story, string voice)
    {
        // The arrow stays hidden until every scenario line has been clicked through.
        ArrowObj.SetActive(false);
        scenario = App.Game.ConfigureMgr.ScenarioConfMgr.QueryConfig(story);
        if (!string.IsNullOrEmpty(voice))
        {
            // This opening voice is not stored in lastVoice, so the first voiced line does not
            // stop it.
            App.SoundMgr.Play(voice, false);
        }
        StartCoroutine(ScenarioCoroutine());
    }

    IEnumerator ScenarioCoroutine()
    {
        // 重新打开点击
        BoxCollider collider = GetComponent<BoxCollider>();
        if (collider != null)
            collider.enabled = true;
        // 播放对话
        var labelEffect = TipString.GetComponent<TypewritterLabelEffect>();
        // Lines play in ScenarioLines.Values order. An empty scenario goes straight to showing the
        // arrow.
        foreach (var line in scenario.ScenarioLines.Values)
        {
            labelEffect.Reset();
            bool lineDisplayDone = false;
            if (!string.IsNullOrEmpty(line.Voice))
            {
                // The previous voice stops only when the new line has its own voice, so a silent
                // line leaves the earlier voice playing.
                if (!string.IsNullOrEmpty(lastVoice))
                {
                    App.SoundMgr.Stop(lastVoice);
                }
                App.SoundMgr.Play(line.Voice, false);
                lastVoice = line.Voice;
            }
            string lineText = MultilanguageMgr.GetMutiText(line.DialogID);
            labelEffect.ShowText(lineText, () =>
            {
                lineDisplayDone = true;
            });

            // The ShowText callback sets lineDisplayDone. The loop polls it every 0.1 s.
            while (!lineDisplayDone)
            {
                yield return new WaitForSeconds(0.1f);
            }

            // The flag is cleared only after the line is fully shown, so only a click made during
            // the wait below advances. A click while text is still typing goes to JumpToEnd in
            // OnClick instead.
            lineToRenew = false;

            while (!lineToRenew)
            {
                yield return new WaitForSeconds(0.1f);
            }
        }

        // This point is reached after the last line's click. Turning off the collider and hiding
        // Bound ends further clicks on the bubble.
        ArrowObj.SetActive(true);
        // 关闭掉点击
        if (collider != null)
            collider.enabled = false;
        Bound.gameObject.SetActive(false);
    }

    /// <summary>
    /// The first click while text is typing completes the line. A click after it has ended sets
    /// lineToRenew, which ScenarioCoroutine picks up within 0.1 s.
    /// </summary>
    public void OnClick()
    {
        var displayer = TipString.GetComponent<TypewritterLabelEffect>();
        if (!displayer.IsEnd())
        {
            displayer.JumpToEnd();
        }
        else
        {
            lineToRenew = true;
        }
    }

    public void OnShowGuideUI(List<Vector3> corners)
    {
        // corners是Panel的四个角点，0，2是左下角和右上角。
        
        if (corners == null) return;

        // Bound's local position is taken to world space through this transform, then into the
        // parent's local space, so it can be compared with corners in that space.
        Vector3 forATipPos = this.transform.TransformPoint(Bound.transform.localPosition);
        forATipPos = this.transform.parent.InverseTransformPoint(forATipPos);

        // Half the width and height give the upper-right corner. For example, a 200×100 Bound at
        // (0,0) gives (100,50). corners must hold at least three points, and corners[2] is used as
        // upper-right.
        Vector3 rightUpPoi = forATipPos + new Vector3(Bound.width / 2, Bound.height / 2);
        Vector3 panelRightUpPoi = corners[2];
        if (rightUpPoi.y > panelRightUpPoi.y)
        {
            OutofScreenUP();
        }
        if (rightUpPoi.x > panelRightUpPoi.x)
        {
            OutofScreenRight(rightUpPoi.x - panelRightUpPoi.x);
        }

        Vector3 leftUpPoi = forATipPos + new Vector3(-Bound.width / 2, Bound.height / 2);
        Vector3 panelLeftUpPoi = corners[1];
        // This test uses the position computed before any shift above, so one call can apply both
        // a right shift and a left shift.
        if (leftUpPoi.x < panelLeftUpPoi.x)
        {
            OutofScreenLeft(panelLeftUpPoi.x - leftUpPoi.x);
        }
    }

    void OutofScreenRight( float delta)
    {
        var pos = Bound.transform.localPosition;
        // The shift is the overflow plus a fixed 190. For example, an overflow of 30 moves x left
        // by 220.
        pos.x -= (delta + 190);
        Bound.transform.localPosition = pos;
    }

    void OutofScreenUP()
    {
        var pos = Bound.transform.localPosition;
        // The bubble moves down a fixed 240 however far it sticks out.
        pos.y -= 240;
        Bound.transform.localPosition = pos;
    }

    void OutofScreenLeft(float delta)
    {
        var pos = Bound.transform.localPosition;
        // The shift is the overflow plus 40. For example, an overflow of 25 moves x right by 65.
        pos.x += (40 + delta);
        Bound.transform.localPosition = pos;
        // 气泡根节点左边在屏幕外的距离
    }
}
