/*
 * Holds the avatar, background, frame, grade and star sprites and a level label of a hero avatar.
 * Awake registers it with the CodeUpdateManager singleton.
 */
using UnityEngine;

public class XDataAdventureHeroAvatar : MonoBehaviour {

    public UISprite AvatarIcon;
    public UISprite BgIcon;
    public UISprite BgFrame;
    public UISprite GradeIcon;
    public UISprite StarIcon;
    public UILabel LevelLabel;

	// Use this for initialization
	void Awake () 
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
	}
}
