/*
 * Holds a MobileMovieTexture from the MMT namespace, a subtitle label, a final label object and an
 * audio source, and registers with CodeUpdateManager on Awake.
 */
using UnityEngine;
using MMT;
using LittleEmpire2.GameLogic.UI;
public class XDataMoviePlayerFrameWrapper : MonoBehaviour
{
    public MobileMovieTexture MovieTexture;
    public UILabel SubTitle;
    public GameObject FinalLabel;
    public AudioSource OpenningAudio;

	void Awake()
	{
        CodeUpdateManager.Instance.bind(GetType().Name, gameObject);
	}

	// Use this for initialization
	void Start()
	{
	}
}
