/*
 * Plain data record for a hero item: its ids, equip star level, linked skills, an extra passive
 * skill with its level, and an attachment.
 */
namespace VALRORIO
{
	namespace Configs
	{
		public class HeroItemConfig
		{
			public int compositeId;
			public int itemId;
			public int heroSkillId;
			public int itemSkillId;
			public int equipStarLv;
			public int itemExtraPassiveSkillId;
			public int itemExtraPassiveSkillLv;
			public AttachmentConfig attachment;

			public HeroItemConfig()
			{
			}
		}
	}
}
