/*
 * Plays comic pages as Spine animation prefabs loaded from Resources: either one named prefab, or
 * a config's list of pages under "Comic/" played in order. SetVoice and SetBGM store sound names
 * beforehand, the page methods use them, and comicFinish stops and clears them. Each page's Spine
 * Complete event drives the next step: a single prefab goes straight to comicFinish, while a
 * sequence fades a mask and then loads the next page. comicFinish hides OtherPanel, deactivates
 * the frame and then calls ComicPlayerFrame.Instance.FinishCallback.
 */
using UnityEngine;
using System.Collections.Generic;
using Spine;
using LittleEmpire2;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.DataSystem;
using config;

public class ComicPlayerFrameWrapper : MonoBehaviour
{
    public GameObject Mask;

    public GameObject OtherPanel;

    public Transform ComicPanel;

    private GameObject lastComicObj;

    private string voice;

    private string backgroundMusic;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void SetVoice(string voi)
    {
        this.voice = voi;
    }

    void SetBGM(string bgm)
    {
        this.backgroundMusic = bgm;
    }

    /// <summary>
    /// A prefab that fails to load ends playback at once through comicFinish, so the finish
    /// callback still runs.
    /// </summary>
    void PlayComicName(string name)
    {
        Object comicObj = Resources.Load(name);

        if (comicObj == null)
        {
            comicFinish();
            return;
        }

        playerComicPrefab(comicObj, comicFinish);

        // The comic names its music; a name with no MusicResources member plays nothing.
        LittleEmpire2.Base.Sound.MusicResources music;
        if (this.backgroundMusic != null && System.Enum.TryParse(this.backgroundMusic, out music))
        {
            App.SoundMgr.PlayBkMusic(music);
        }
    }

    void PlayComic(PBComicConf comic)
    {
        // List<string>.Enumerator is a struct, so each PlaySingleComic call works on its own copy.
        // The closure captures the copy already advanced by MoveNext and passes it on, which
        // carries the position from page to page.
        List<string>.Enumerator enm = comic.comic.GetEnumerator();
        PlaySingleComic(enm);
    }

    void PlaySingleComic(List<string>.Enumerator enm)
    {
        // The previous page is destroyed before the next one loads, so only one page object exists
        // at a time.
        if (lastComicObj != null)
        {
            lastComicObj.SetActive(false);
            Destroy(lastComicObj);
            lastComicObj = null;
        }

        if (!enm.MoveNext())
        {
            comicFinish();
            return;
        }


        Object comicObj = Resources.Load("Comic/" + enm.Current);

        // A page whose prefab is missing is skipped by recursing straight to the next name.
        if (comicObj == null)
        {
            PlaySingleComic(enm);
            return;
        }

        playerComicPrefab(comicObj, delegate()
        {
            Mask.SetActive(true);
            var tween = Mask.GetComponent<TweenAlpha>();
            tween.enabled = true;
            // SetOnFinished replaces the listener on every page, so only the current page's
            // listener fires on each fade.
            tween.SetOnFinished(delegate()
            {
                tween.ResetToBeginning();
                Mask.SetActive(false);
                PlaySingleComic(enm);
            });
        });
    }

    private void playerComicPrefab(Object prefab, System.Action finish)
    {
        // This runs for every page, so a stored voice starts again at the start of each page.
        if (voice != null)
        {
            App.SoundMgr.Play(this.voice, false, 1f, false);
        }

        GameObject obj = (Instantiate(prefab) as GameObject);

        obj.transform.parent = this.transform;

        lastComicObj = obj;
        SkeletonAnimation animation = obj.GetComponent<SkeletonAnimation>();
        // finish is called from Spine's Complete event on the new object's SkeletonAnimation, so
        // every comic prefab must carry that component.
        animation.state.Complete +=
            delegate(Spine.AnimationState state, int trackIndex, int loopCount)
            {
                if (finish != null)
                {
                    finish();
                }
            };
    }

    private void comicFinish()
    {
        if (voice != null)
        {
            App.SoundMgr.Stop(voice);
            voice = null;
        }

        if (backgroundMusic != null)
        {
            App.SoundMgr.StopBkMusic();
            backgroundMusic = null;
        }

        OtherPanel.SetActive(false);
        App.Game.GUIFrameMgr.DeActive(GUIFrameID.ComicPlayerFrame, false);
        // The callback is read from the frame singleton after the frame is deactivated.
        System.Action finish = ComicPlayerFrame.Instance.FinishCallback;
        if (finish != null)
        {
            finish();
        }
    }

    private void Awake()
    {
        XDataComicPlayerFrameWrapper prefabAccessPoints = GetComponent<XDataComicPlayerFrameWrapper>();
        if (prefabAccessPoints != null)
        {
            this.enabled = prefabAccessPoints.enabled;
            this.Mask = prefabAccessPoints.Mask;
            this.OtherPanel = prefabAccessPoints.OtherPanel;
            this.ComicPanel = prefabAccessPoints.ComicPanel;
        }
    }
}
