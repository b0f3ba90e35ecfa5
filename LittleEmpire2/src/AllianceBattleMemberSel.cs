/*
 * Shows one alliance member as a slot in an alliance battle screen and relays NGUI pointer events
 * to whoever owns the slot. InitUI must run before GetMemberId, which reads the stored member
 * record. Drag start, drag, drag end and drop go out through the public callbacks, each skipped
 * when unassigned. A click sends a visit request for the member.
 */
using UnityEngine;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.HttpMsgSender;

public class AllianceBattleMemberSel : MonoBehaviour
{

  public UILabel Level;
  public UISprite Icon;
  public UISprite Border;
  public UILabel NameLabel;
  view.PBViewAllianceMember MemberData;
  public System.Action<GameObject> OnDragStartNotify;
  public System.Action<Vector2> OnDragNotify;
  public System.Action OnDragEndNotify;
  public int Index;
  public System.Action<int, GameObject> SelectMemberNotify;
  // Use this for initialization
  void Start()
  {

  }

  // Update is called once per frame
  void Update()
  {

  }

  public long GetMemberId()
  {
    return MemberData.id;
  }

  public void InitUI(view.PBViewAllianceMember mem)
  {
    MemberData = mem;
    
    
    // Level is shown one higher than stored, so level 0 reads Lv.1.
    Level.text = "Lv." + (mem.level+1);
    string shapeN = UIUtils.GetUserIcon(mem.icon);
    Icon.spriteName = shapeN;

    NameLabel.text = mem.name;
    // The destiny quality picks both the frame sprite and the name colour.
    int quality = App.Game.ConfigureMgr.GetDestinyQuality(mem.userDestiny);
    if (null != Border)
    {
      Border.spriteName = UIUtils.GetUserPlayerFrameByQuality(quality);
    }
    if (null != NameLabel)
    {
      NameLabel.color = UIUtils.GetTextColorByHeroQuality(quality);
    }
  }

  void OnClick()
  {
    if (MemberData != null)
    {
      HttpSocialSender.SendVisitUserRequset(MemberData.id);
    }
  }

  void OnDragStart()
  {
    if (OnDragStartNotify != null)
    {
      OnDragStartNotify(gameObject);
    }
  }

  void OnDragEnd()
  {
    if (OnDragEndNotify != null)
    {
      OnDragEndNotify();
    }
  }

  void OnDrag(Vector2 delta)
  {
    if (OnDragNotify != null)
    {
      OnDragNotify(delta);
    }
  }

  void OnDrop(GameObject fromObj)
  {
    if (SelectMemberNotify != null)
    {
      // Reports this slot's Index together with the object that was dragged onto it.
      SelectMemberNotify(Index, fromObj);
    }
  }

  void Awake()
  {
    XDataAllianceBattleMemberSel template = GetComponent<XDataAllianceBattleMemberSel>();
    if (template != null)
    {
      enabled = template.enabled;
      Level = template.Level;
      Icon = template.Icon;
      Border = template.Border;
      NameLabel = template.NameLabel;
    }
  }
}
