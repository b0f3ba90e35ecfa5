/*
 * Turns one alliance event mail into a text line and a time stamp. The event type is the transfer
 * type with its low four bits dropped. The mail's key/value entries are indexed by key so each
 * case can pull the values it formats. Text and time go into UILabel components on the Content and
 * DateTime objects.
 */
using UnityEngine;
using System.Linq;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.UI;


public class AllinceEventItem : MonoBehaviour
{
	public GameObject Content;
  public GameObject DateTime;

  void Start()
  {
  }

  void Update()
  {
  }

  public void InitEvent(view.PBViewMailTransferContent mail)
  {
    // Shifting right by 4 drops the low four bits, so values 6416 through 6431 all give 401.
    int type = mail.transferType >> 4;
    // ToDictionary throws on a duplicate key. Each case indexes keys directly, so a missing key
    // throws KeyNotFoundException.
    var dictionary = mail.data.ToDictionary(e => e.key);
    string str = string.Empty;
    switch (type)
    {
      case 401: // 加入军团
        str = string.Format("new member {0} has joined our alliance.", dictionary[2].valueString);
        break;
      case 402:// 退出军团
       	str = string.Format("{0} quit our alliance", dictionary[2].valueString);
       	break;
      case 403:
        str = string.Format("{0} was kicked out by our chief", dictionary[2].valueString);
        break;
      case 404: //member promote
        str = string.Format("{0} is promoted", dictionary[2].valueString);
        break;
      case 406:
        str = string.Format("{0} let {1} become our cheif", dictionary[2].valueString, dictionary[2].valueString);
        break;
      case 405: // member demote
        str = string.Format("{0} demotion", dictionary[2].valueString);
        break;
      case 407:
        str = string.Format("{0} let {1} become our cheif", dictionary[2].valueString, dictionary[4].valueInt.ToString(), dictionary[5].valueInt.ToString(), dictionary[6].valueInt.ToString());
        break;
      case 408:
        str = string.Format("{0} let {1} become our cheif", dictionary[7].valueInt.ToString(), dictionary[8].valueInt.ToString());
        break;
      case 409:
        str = string.Format("{0} deny", dictionary[2].valueString);
        break;
    }
    this.SetContent(str);
    System.DateTime nowTime = SysUtil.ServerLongToDateTime(mail.sendtime / 1000);
    // DateTime.ToString without a format uses the current culture's pattern.
    this.SetTime(nowTime.ToString());
  }

  public void SetContent(string content)
  {
    this.Content.GetComponent<UILabel>().text = content;
  }

  public void SetTime(string time)
  {
    this.DateTime.GetComponent<UILabel>().text = time.ToString();
  }
}
