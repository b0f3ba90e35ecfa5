/*
 * Holds one record of 104 protobuf members, tagged 1 to 104 in the ordinal order of the member
 * names. The members mix plain numbers, strings, the PBWarriorCategory enum, and many repeated
 * fields of ints, floats, strings and nested messages. Only descId and nameId keep a nullable
 * backing field with a Specified property, so for them absent can be told from empty. Every list
 * starts empty and every other string starts as "", so only an assigned null makes them null. Tags
 * this class does not declare are kept in the extension object.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace config
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBWarriorItemConf")]
    public partial class PBWarriorItemConf : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Repeated ints: each element is encoded as its own entry and read back in order into the
        /// list the initialiser created. The class gives no meaning to an index in these lists and
        /// ties the stat lists' lengths to nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"apGrow_X10")]
        public global::System.Collections.Generic.List<int> apGrow_X10 { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(2, Name=@"attackGrow_X10")]
        public global::System.Collections.Generic.List<int> attackGrow_X10 { get; set; } = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// attackRange and attackedPoint are single ints, not lists; tag order is ordinal, so the
        /// capital R of attackRange sorts before the lowercase e of attackedPoint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"attackRange")]
        public int attackRange { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name=@"attackedPoint")]
        public int attackedPoint { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name=@"baseAp")]
        public global::System.Collections.Generic.List<int> baseAp { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(6, Name=@"baseAttack")]
        public global::System.Collections.Generic.List<int> baseAttack { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(7, Name=@"baseCritical")]
        public global::System.Collections.Generic.List<int> baseCritical { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(8, Name=@"baseDodge")]
        public global::System.Collections.Generic.List<int> baseDodge { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(9, Name=@"baseHp")]
        public global::System.Collections.Generic.List<int> baseHp { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(10, Name=@"baseHpPerSecond")]
        public global::System.Collections.Generic.List<int> baseHpPerSecond { get; set; } = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// Members with suffixes such as _X10000 are still plain int lists; this class stores them
        /// as read and does no conversion on them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, Name=@"baseHurtScale_X10000")]
        public global::System.Collections.Generic.List<int> baseHurtScale_X10000 { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(12, Name=@"baseMagicArmor")]
        public global::System.Collections.Generic.List<int> baseMagicArmor { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(13, Name=@"basePhysicalArmor")]
        public global::System.Collections.Generic.List<int> basePhysicalArmor { get; set; } = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// basePowerRankId is a single int among the stat lists, and absent and 0 read the same.
        /// </summary>
        [global::ProtoBuf.ProtoMember(14, Name=@"basePowerRankId")]
        public int basePowerRankId { get; set; }
        [global::ProtoBuf.ProtoMember(15, Name=@"baseShoot")]
        public global::System.Collections.Generic.List<int> baseShoot { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(16, Name=@"baseTenacity")]
        public global::System.Collections.Generic.List<int> baseTenacity { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(17, Name=@"baseVamp_X10000")]
        public global::System.Collections.Generic.List<int> baseVamp_X10000 { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(18, Name=@"baseViolence_X10000")]
        public global::System.Collections.Generic.List<int> baseViolence_X10000 { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(19, Name=@"bloodPower")]
        public global::System.Collections.Generic.List<int> bloodPower { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(20, Name=@"bloodResistance")]
        public global::System.Collections.Generic.List<int> bloodResistance { get; set; } = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// category is not nullable and PBWarriorCategory.Hero is 0. So a record read without tag
        /// 21 reports Hero, which a reader cannot tell from an explicit Hero.
        /// </summary>
        [global::ProtoBuf.ProtoMember(21, Name=@"category")]
        public config.PBWarriorCategory category { get; set; }
        /// <summary>
        /// The chest, feet and head positions are each three separate float members with their own
        /// tags, not a vector type, and a missing axis reads as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(22, Name=@"chestPositionX")]
        public float chestPositionX { get; set; }
        [global::ProtoBuf.ProtoMember(23, Name=@"chestPositionY")]
        public float chestPositionY { get; set; }
        [global::ProtoBuf.ProtoMember(24, Name=@"chestPositionZ")]
        public float chestPositionZ { get; set; }
        [global::ProtoBuf.ProtoMember(25, Name=@"composites")]
        public global::System.Collections.Generic.List<int> composites { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(26, Name=@"damageFree")]
        public global::System.Collections.Generic.List<int> damageFree { get; set; } = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// deadEffect and deadEffectDelay are two independent lists, and the class keeps no rule
        /// that their counts match, so code pairing them by index must handle different lengths.
        /// </summary>
        [global::ProtoBuf.ProtoMember(27, Name=@"deadEffect")]
        public global::System.Collections.Generic.List<string> deadEffect { get; set; } = new global::System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMember(28, Name=@"deadEffectDelay")]
        public global::System.Collections.Generic.List<float> deadEffectDelay { get; set; } = new global::System.Collections.Generic.List<float>();
        /// <summary>
        /// descId returns "" when its backing field is null, so a reader sees an empty string
        /// either way; descIdSpecified tells the cases apart.
        /// </summary>
        [global::ProtoBuf.ProtoMember(29, Name=@"descId")]
        public string descId { get { return _descId ?? ""; } set { _descId = value; } }
        /// <summary>
        /// Null means tag 29 was never set, while "" means it was set to the empty string.
        /// </summary>
        private string _descId;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool descIdSpecified { get { return _descId != null; } set { if (value == (_descId == null)) _descId = value ? this.descId : (string)null; } }
        /// <summary>
        /// Dialog position and scale are floats, while dialog rotation, tags 33 to 35, is stored as
        /// ints, so a fractional rotation cannot be held.
        /// </summary>
        [global::ProtoBuf.ProtoMember(30, Name=@"dialogPosX")]
        public float dialogPosX { get; set; }
        [global::ProtoBuf.ProtoMember(31, Name=@"dialogPosY")]
        public float dialogPosY { get; set; }
        [global::ProtoBuf.ProtoMember(32, Name=@"dialogPosZ")]
        public float dialogPosZ { get; set; }
        [global::ProtoBuf.ProtoMember(33, Name=@"dialogRotX")]
        public int dialogRotX { get; set; }
        [global::ProtoBuf.ProtoMember(34, Name=@"dialogRotY")]
        public int dialogRotY { get; set; }
        [global::ProtoBuf.ProtoMember(35, Name=@"dialogRotZ")]
        public int dialogRotZ { get; set; }
        [global::ProtoBuf.ProtoMember(36, Name=@"dialogScale")]
        public float dialogScale { get; set; }
        /// <summary>
        /// effectDetailList holds nested PBSkillEffectDetailConf messages, and each encoded entry
        /// becomes its own object in the list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(37, Name=@"effectDetailList")]
        public global::System.Collections.Generic.List<config.PBSkillEffectDetailConf> effectDetailList { get; set; } = new global::System.Collections.Generic.List<config.PBSkillEffectDetailConf>();
        [global::ProtoBuf.ProtoMember(38, Name=@"energyInitial")]
        public global::System.Collections.Generic.List<int> energyInitial { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(39, Name=@"energyReduce")]
        public global::System.Collections.Generic.List<int> energyReduce { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(40, Name=@"energyReduceRate_X10000")]
        public global::System.Collections.Generic.List<int> energyReduceRate_X10000 { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(41, Name=@"energyRestorePerKill")]
        public global::System.Collections.Generic.List<int> energyRestorePerKill { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(42, Name=@"energyRestorePerSec")]
        public global::System.Collections.Generic.List<int> energyRestorePerSec { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(43, Name=@"evolveConfId")]
        public int evolveConfId { get; set; }
        [global::ProtoBuf.ProtoMember(44, Name=@"expFactor")]
        public int expFactor { get; set; }
        [global::ProtoBuf.ProtoMember(45, Name=@"extraDamageAddScale_X10000")]
        public global::System.Collections.Generic.List<int> extraDamageAddScale_X10000 { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(46, Name=@"extraDamageFix")]
        public global::System.Collections.Generic.List<int> extraDamageFix { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(47, Name=@"extraDamageMinusScale_X1000")]
        public global::System.Collections.Generic.List<int> extraDamageMinusScale_X1000 { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(48, Name=@"feetPositionX")]
        public float feetPositionX { get; set; }
        [global::ProtoBuf.ProtoMember(49, Name=@"feetPositionY")]
        public float feetPositionY { get; set; }
        [global::ProtoBuf.ProtoMember(50, Name=@"feetPositionZ")]
        public float feetPositionZ { get; set; }
        [global::ProtoBuf.ProtoMember(51, Name=@"gender")]
        public int gender { get; set; }
        /// <summary>
        /// gid is a single int, so a record read without tag 52 reports 0, just like an explicit 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(52, Name=@"gid")]
        public int gid { get; set; }
        [global::ProtoBuf.ProtoMember(53, Name=@"headPoint")]
        public int headPoint { get; set; }
        [global::ProtoBuf.ProtoMember(54, Name=@"headPositionX")]
        public float headPositionX { get; set; }
        [global::ProtoBuf.ProtoMember(55, Name=@"headPositionY")]
        public float headPositionY { get; set; }
        [global::ProtoBuf.ProtoMember(56, Name=@"headPositionZ")]
        public float headPositionZ { get; set; }
        /// <summary>
        /// height and heightFloat, like width and widthFloat at tags 103 and 104, are separate
        /// members with separate tags; setting one does not update the other.
        /// </summary>
        [global::ProtoBuf.ProtoMember(57, Name=@"height")]
        public int height { get; set; }
        [global::ProtoBuf.ProtoMember(58, Name=@"heightFloat")]
        public float heightFloat { get; set; }
        [global::ProtoBuf.ProtoMember(59, Name=@"hpGrow_X10")]
        public global::System.Collections.Generic.List<int> hpGrow_X10 { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(60, Name=@"hurtRate")]
        public global::System.Collections.Generic.List<float> hurtRate { get; set; } = new global::System.Collections.Generic.List<float>();
        [global::ProtoBuf.ProtoMember(61, Name=@"icon")]
        public string icon { get; set; } = "";
        /// <summary>
        /// intensifyId holds strings and intensifyIdInt holds ints under different tags; the class
        /// neither converts between them nor keeps them in step.
        /// </summary>
        [global::ProtoBuf.ProtoMember(62, Name=@"intensifyId")]
        public global::System.Collections.Generic.List<string> intensifyId { get; set; } = new global::System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMember(63, Name=@"intensifyIdInt")]
        public global::System.Collections.Generic.List<int> intensifyIdInt { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(64, Name=@"killToHeal")]
        public global::System.Collections.Generic.List<int> killToHeal { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(65, Name=@"leftPoint")]
        public int leftPoint { get; set; }
        [global::ProtoBuf.ProtoMember(66, Name=@"magicArmorGrow_X10")]
        public global::System.Collections.Generic.List<int> magicArmorGrow_X10 { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(67, Name=@"masteryType")]
        public int masteryType { get; set; }
        [global::ProtoBuf.ProtoMember(68, Name=@"maxEnergy")]
        public global::System.Collections.Generic.List<int> maxEnergy { get; set; } = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// mirror is an int, not a bool, so any integer can be stored in it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(69, Name=@"mirror")]
        public int mirror { get; set; }
        [global::ProtoBuf.ProtoMember(70, Name=@"model")]
        public string model { get; set; } = "";
        /// <summary>
        /// monsterLevelConf is a list of nested PBMonsterLevelConf messages, and it is empty when
        /// tag 71 is absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(71, Name=@"monsterLevelConf")]
        public global::System.Collections.Generic.List<config.PBMonsterLevelConf> monsterLevelConf { get; set; } = new global::System.Collections.Generic.List<config.PBMonsterLevelConf>();
        /// <summary>
        /// moveActRate and moveSpeed each exist as a float list and as an int list with the _X10
        /// suffix, four members in all under tags 72 to 75; no code here derives one from another.
        /// </summary>
        [global::ProtoBuf.ProtoMember(72, Name=@"moveActRate")]
        public global::System.Collections.Generic.List<float> moveActRate { get; set; } = new global::System.Collections.Generic.List<float>();
        [global::ProtoBuf.ProtoMember(73, Name=@"moveActRate_X10")]
        public global::System.Collections.Generic.List<int> moveActRate_X10 { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(74, Name=@"moveSpeed")]
        public global::System.Collections.Generic.List<float> moveSpeed { get; set; } = new global::System.Collections.Generic.List<float>();
        [global::ProtoBuf.ProtoMember(75, Name=@"moveSpeed_X10")]
        public global::System.Collections.Generic.List<int> moveSpeed_X10 { get; set; } = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// nameId follows the same nullable pattern as descId under tag 76: the getter yields ""
        /// for null, and nameIdSpecified false means the tag was absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(76, Name=@"nameId")]
        public string nameId { get { return _nameId ?? ""; } set { _nameId = value; } }
        private string _nameId;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool nameIdSpecified { get { return _nameId != null; } set { if (value == (_nameId == null)) _nameId = value ? this.nameId : (string)null; } }
        [global::ProtoBuf.ProtoMember(77, Name=@"passiveSkillInfo")]
        public global::System.Collections.Generic.List<int> passiveSkillInfo { get; set; } = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// passiveSkillInfo and petInfo are int lists whose entries this class stores without
        /// interpreting them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(78, Name=@"petInfo")]
        public global::System.Collections.Generic.List<int> petInfo { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(79, Name=@"physicalArmorGrow_X10")]
        public global::System.Collections.Generic.List<int> physicalArmorGrow_X10 { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(80, Name=@"playEffect")]
        public string playEffect { get; set; } = "";
        [global::ProtoBuf.ProtoMember(81, Name=@"powerGoldId")]
        public int powerGoldId { get; set; }
        [global::ProtoBuf.ProtoMember(82, Name=@"powerRankGrowId")]
        public int powerRankGrowId { get; set; }
        /// <summary>
        /// quality, and type under tag 98, are plain ints rather than enums, so any integer is
        /// accepted and 0 also stands for absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(83, Name=@"quality")]
        public int quality { get; set; }
        [global::ProtoBuf.ProtoMember(84, Name=@"realMagic")]
        public global::System.Collections.Generic.List<int> realMagic { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(85, Name=@"realPhysical")]
        public global::System.Collections.Generic.List<int> realPhysical { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(86, Name=@"recommendArt")]
        public global::System.Collections.Generic.List<int> recommendArt { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(87, Name=@"recommendedEquip")]
        public global::System.Collections.Generic.List<int> recommendedEquip { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(88, Name=@"rightPoint")]
        public int rightPoint { get; set; }
        [global::ProtoBuf.ProtoMember(89, Name=@"sceneSize")]
        public int sceneSize { get; set; }
        [global::ProtoBuf.ProtoMember(90, Name=@"sfConfId")]
        public int sfConfId { get; set; }
        [global::ProtoBuf.ProtoMember(91, Name=@"sfId")]
        public int sfId { get; set; }
        [global::ProtoBuf.ProtoMember(92, Name=@"shadowX")]
        public float shadowX { get; set; }
        [global::ProtoBuf.ProtoMember(93, Name=@"shadowY")]
        public float shadowY { get; set; }
        /// <summary>
        /// showBossUISize is an int, while uiSize at tag 100 is a float.
        /// </summary>
        [global::ProtoBuf.ProtoMember(94, Name=@"showBossUISize")]
        public int showBossUISize { get; set; }
        [global::ProtoBuf.ProtoMember(95, Name=@"sturdyScale_X10000")]
        public global::System.Collections.Generic.List<int> sturdyScale_X10000 { get; set; } = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// texture, titleId, icon, model and playEffect start as "" and have no Specified flag, so,
        /// unlike descId and nameId, an absent value cannot be told from an empty one.
        /// </summary>
        [global::ProtoBuf.ProtoMember(96, Name=@"texture")]
        public string texture { get; set; } = "";
        [global::ProtoBuf.ProtoMember(97, Name=@"titleId")]
        public string titleId { get; set; } = "";
        [global::ProtoBuf.ProtoMember(98, Name=@"type")]
        public int type { get; set; }
        [global::ProtoBuf.ProtoMember(99, Name=@"uiDirection")]
        public float uiDirection { get; set; }
        [global::ProtoBuf.ProtoMember(100, Name=@"uiSize")]
        public float uiSize { get; set; }
        [global::ProtoBuf.ProtoMember(101, Name=@"upgradeCount")]
        public int upgradeCount { get; set; }
        /// <summary>
        /// voice is a list of strings; any entry may itself be empty, and an empty list means no
        /// tag 102 entries were read.
        /// </summary>
        [global::ProtoBuf.ProtoMember(102, Name=@"voice")]
        public global::System.Collections.Generic.List<string> voice { get; set; } = new global::System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMember(103, Name=@"width")]
        public int width { get; set; }
        /// <summary>
        /// Tag 104 is the highest in use, so a new member must take 105 or above, since moving
        /// members into alphabetical slots would shift existing tags and misread stored data.
        /// </summary>
        [global::ProtoBuf.ProtoMember(104, Name=@"widthFloat")]
        public float widthFloat { get; set; }

        /// <summary>
        /// Holds fields whose tags this class does not declare, so reading and rewriting a record
        /// keeps them. GetExtensionObject below creates it only when createIfMissing is true and
        /// otherwise may return null.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
