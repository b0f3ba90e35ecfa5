/*
 * Holds the player state exchanged as the PBViewUser protobuf contract: scalars, nested view
 * messages and repeated lists, tagged 1 to 118 in declaration order with no gaps. Most int and
 * bool scalars keep a nullable backing field so that absence differs from zero or false. Each of
 * these pairs with an XmlIgnore'd Specified flag that reads and toggles that presence. Message
 * members are null until set, list members start as empty lists, and a few scalars are plain
 * auto-properties with no presence tracking. protobuf-net keeps fields with unmapped tags in
 * extensionObject through the IExtensible hook.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace view
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBViewUser")]
    public partial class PBViewUser : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Repeated messages start as an empty list, so code can add to or iterate it without a
        /// null check unless someone assigns null; it shares tag 1 and its element type with
        /// PBViewUpdate.activity.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"activity")]
        public global::System.Collections.Generic.List<view.PBViewUserActivity> activity { get; set; } = new global::System.Collections.Generic.List<view.PBViewUserActivity>();
        /// <summary>
        /// Getter returns 0 while unset; the setter always stores the value, so assigning 0 still
        /// marks the field present.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"addFriend")]
        public int addFriend { get { return _addFriend ?? default(int); } set { _addFriend = value; } }
        /// <summary>
        /// Null means not present; this field, not the int, is what addFriendSpecified reports.
        /// </summary>
        private int? _addFriend;
        /// <summary>
        /// The setter acts only when the request differs from the current state: true on an unset
        /// field stores the getter's 0, and false on a set field clears it to null; matching
        /// requests do nothing.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        public bool addFriendSpecified { get { return _addFriend != null; } set { if (value == (_addFriend == null)) _addFriend = value ? this.addFriend : (int?)null; } }
        /// <summary>
        /// Message members carry no Specified flag: null means absent, and they stay null until
        /// set.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"advanceFormation")]
        public view.PBViewUserAdvanceFormation advanceFormation { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name=@"alliance")]
        public view.PBViewAlliance alliance { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name=@"allianceAttribute")]
        public view.PBViewUserAllianceAttribute allianceAttribute { get; set; }
        /// <summary>
        /// A single PBViewAllianceMember here, while PBViewUpdate.allianceMember is a list of the
        /// same type at tag 2.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, Name=@"allianceMember")]
        public view.PBViewAllianceMember allianceMember { get; set; }
        [global::ProtoBuf.ProtoMember(7, Name=@"altar")]
        public view.PBViewUserAltar altar { get; set; }
        [global::ProtoBuf.ProtoMember(8, Name=@"arena")]
        public view.PBViewArenaPVP arena { get; set; }
        /// <summary>
        /// Holds PBViewPVPOpponent entries; like every list in this class, it is created empty with
        /// the object.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, Name=@"arenaOpps")]
        public global::System.Collections.Generic.List<view.PBViewPVPOpponent> arenaOpps { get; set; } = new global::System.Collections.Generic.List<view.PBViewPVPOpponent>();
        /// <summary>
        /// Null until set; PBViewUpdate has no army member and instead lists
        /// PBViewArmy.PBViewArmySoldierLevel entries.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, Name=@"army")]
        public view.PBViewArmy army { get; set; }
        /// <summary>
        /// Worked example: a new object gives artifactCoin 0 and artifactCoinSpecified false; after
        /// artifactCoin = 0 the value is unchanged, but the flag turns true.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, Name=@"artifactCoin")]
        public int artifactCoin { get { return _artifactCoin ?? default(int); } set { _artifactCoin = value; } }
        private int? _artifactCoin;
        /// <summary>
        /// Setting this to false after the example above clears _artifactCoin, so the getter falls
        /// back to 0 and the field counts as absent again.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        public bool artifactCoinSpecified { get { return _artifactCoin != null; } set { if (value == (_artifactCoin == null)) _artifactCoin = value ? this.artifactCoin : (int?)null; } }
        /// <summary>
        /// Same element type as scrolls at tag 97; only the tag separates the two lists on the
        /// wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12, Name=@"artifacts")]
        public global::System.Collections.Generic.List<view.PBViewHeroArtifact> artifacts { get; set; } = new global::System.Collections.Generic.List<view.PBViewHeroArtifact>();
        /// <summary>
        /// Nullable-backed like the other counters; nothing here bounds the value, so a negative
        /// capacity is stored as given.
        /// </summary>
        [global::ProtoBuf.ProtoMember(13, Name=@"bagCapacity")]
        public int bagCapacity { get { return _bagCapacity ?? default(int); } set { _bagCapacity = value; } }
        private int? _bagCapacity;
        /// <summary>
        /// XmlIgnore keeps the Specified helper out of XML output as an element of its own.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        public bool bagCapacitySpecified { get { return _bagCapacity != null; } set { if (value == (_bagCapacity == null)) _bagCapacity = value ? this.bagCapacity : (int?)null; } }
        /// <summary>
        /// List of PBViewBuilding; the hasBuildings flag at tag 49 is a separate field that this
        /// class never derives from the list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(14, Name=@"buildings")]
        public global::System.Collections.Generic.List<view.PBViewBuilding> buildings { get; set; } = new global::System.Collections.Generic.List<view.PBViewBuilding>();
        /// <summary>
        /// Spelled buyRecord here and buyRecords in PBViewUpdate, with the same element type.
        /// </summary>
        [global::ProtoBuf.ProtoMember(15, Name=@"buyRecord")]
        public global::System.Collections.Generic.List<view.PBViewUserBuyRecord> buyRecord { get; set; } = new global::System.Collections.Generic.List<view.PBViewUserBuyRecord>();
        /// <summary>
        /// Repeated ints keep insertion order and allow duplicates, as List does; hasChartArtGid is
        /// stored apart and is not computed from this list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16, Name=@"chartArtGid")]
        public global::System.Collections.Generic.List<int> chartArtGid { get; set; } = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// Same type as chartArtGid but independent of it; nothing ties their lengths together.
        /// </summary>
        [global::ProtoBuf.ProtoMember(17, Name=@"chartHeroGid")]
        public global::System.Collections.Generic.List<int> chartHeroGid { get; set; } = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// Unset and 0 both read as 0 through the getter; check cityLevelSpecified to tell them
        /// apart.
        /// </summary>
        [global::ProtoBuf.ProtoMember(18, Name=@"cityLevel")]
        public int cityLevel { get { return _cityLevel ?? default(int); } set { _cityLevel = value; } }
        private int? _cityLevel;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool cityLevelSpecified { get { return _cityLevel != null; } set { if (value == (_cityLevel == null)) _cityLevel = value ? this.cityLevel : (int?)null; } }
        /// <summary>
        /// Reference member, null until assigned; crusadeCoin and crusadeShop are separate fields
        /// beside it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(19, Name=@"crusade")]
        public view.PBViewCrusade crusade { get; set; }
        /// <summary>
        /// A value copied from another PBViewUser through the getter turns an absent coin count
        /// into a present 0 unless crusadeCoinSpecified is copied too.
        /// </summary>
        [global::ProtoBuf.ProtoMember(20, Name=@"crusadeCoin")]
        public int crusadeCoin { get { return _crusadeCoin ?? default(int); } set { _crusadeCoin = value; } }
        private int? _crusadeCoin;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool crusadeCoinSpecified { get { return _crusadeCoin != null; } set { if (value == (_crusadeCoin == null)) _crusadeCoin = value ? this.crusadeCoin : (int?)null; } }
        [global::ProtoBuf.ProtoMember(21, Name=@"crusadeShop")]
        public view.PBViewUserCrusadeShop crusadeShop { get; set; }
        /// <summary>
        /// Name kept as it stands; the getter returns 0 for an unset count, not a sentinel.
        /// </summary>
        [global::ProtoBuf.ProtoMember(22, Name=@"dailyElitInstanceCount")]
        public int dailyElitInstanceCount { get { return _dailyElitInstanceCount ?? default(int); } set { _dailyElitInstanceCount = value; } }
        private int? _dailyElitInstanceCount;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool dailyElitInstanceCountSpecified { get { return _dailyElitInstanceCount != null; } set { if (value == (_dailyElitInstanceCount == null)) _dailyElitInstanceCount = value ? this.dailyElitInstanceCount : (int?)null; } }
        /// <summary>
        /// List of PBViewUserDailyTask, the same type PBViewUpdate sends as dailytasks at tag 6.
        /// </summary>
        [global::ProtoBuf.ProtoMember(23, Name=@"dailytasks")]
        public global::System.Collections.Generic.List<view.PBViewUserDailyTask> dailytasks { get; set; } = new global::System.Collections.Generic.List<view.PBViewUserDailyTask>();
        [global::ProtoBuf.ProtoMember(24, Name=@"destiny")]
        public view.PBViewDestiny destiny { get; set; }
        /// <summary>
        /// Unset reads as 0; only enlargeProgressSpecified shows whether a value was given.
        /// </summary>
        [global::ProtoBuf.ProtoMember(25, Name=@"enlargeProgress")]
        public int enlargeProgress { get { return _enlargeProgress ?? default(int); } set { _enlargeProgress = value; } }
        private int? _enlargeProgress;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool enlargeProgressSpecified { get { return _enlargeProgress != null; } set { if (value == (_enlargeProgress == null)) _enlargeProgress = value ? this.enlargeProgress : (int?)null; } }
        /// <summary>
        /// Holds PBViewEquipFragment; hasEquipFragment at tag 51 is kept separately.
        /// </summary>
        [global::ProtoBuf.ProtoMember(26, Name=@"equipFragments")]
        public global::System.Collections.Generic.List<view.PBViewEquipFragment> equipFragments { get; set; } = new global::System.Collections.Generic.List<view.PBViewEquipFragment>();
        /// <summary>
        /// Same nullable pattern: a null _equipStone means absent, and any stored value, 0
        /// included, means present.
        /// </summary>
        [global::ProtoBuf.ProtoMember(27, Name=@"equipStone")]
        public int equipStone { get { return _equipStone ?? default(int); } set { _equipStone = value; } }
        private int? _equipStone;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool equipStoneSpecified { get { return _equipStone != null; } set { if (value == (_equipStone == null)) _equipStone = value ? this.equipStone : (int?)null; } }
        [global::ProtoBuf.ProtoMember(28, Name=@"equips")]
        public global::System.Collections.Generic.List<view.PBViewEquip> equips { get; set; } = new global::System.Collections.Generic.List<view.PBViewEquip>();
        /// <summary>
        /// The three formation lists at tags 29 to 31 match PBViewUpdate's tags 9 to 11 in element
        /// type.
        /// </summary>
        [global::ProtoBuf.ProtoMember(29, Name=@"formation")]
        public global::System.Collections.Generic.List<view.PBViewUserFormation> formation { get; set; } = new global::System.Collections.Generic.List<view.PBViewUserFormation>();
        [global::ProtoBuf.ProtoMember(30, Name=@"formationFragment")]
        public global::System.Collections.Generic.List<view.PBViewUserFormationFragment> formationFragment { get; set; } = new global::System.Collections.Generic.List<view.PBViewUserFormationFragment>();
        [global::ProtoBuf.ProtoMember(31, Name=@"formationMaterials")]
        public global::System.Collections.Generic.List<view.PBViewUserFormationMaterials> formationMaterials { get; set; } = new global::System.Collections.Generic.List<view.PBViewUserFormationMaterials>();
        /// <summary>
        /// The type is ViewForwardBattle, without the PBView prefix used by the other members; null
        /// until set.
        /// </summary>
        [global::ProtoBuf.ProtoMember(32, Name=@"forwardBattle")]
        public view.ViewForwardBattle forwardBattle { get; set; }
        /// <summary>
        /// Forward-battle data spans tags 32 to 35: two single messages and two lists, none of them
        /// linked by code here.
        /// </summary>
        [global::ProtoBuf.ProtoMember(33, Name=@"forwardBattleNote")]
        public global::System.Collections.Generic.List<view.PBViewForwardBattleNotification> forwardBattleNote { get; set; } = new global::System.Collections.Generic.List<view.PBViewForwardBattleNotification>();
        [global::ProtoBuf.ProtoMember(34, Name=@"forwardBattleUser")]
        public view.PBViewForwardBattleUser forwardBattleUser { get; set; }
        [global::ProtoBuf.ProtoMember(35, Name=@"forwardOpps")]
        public global::System.Collections.Generic.List<view.PBViewForwardBattleOpponent> forwardOpps { get; set; } = new global::System.Collections.Generic.List<view.PBViewForwardBattleOpponent>();
        [global::ProtoBuf.ProtoMember(36, Name=@"friendRelation")]
        public global::System.Collections.Generic.List<view.PBViewFriendRelation> friendRelation { get; set; } = new global::System.Collections.Generic.List<view.PBViewFriendRelation>();
        /// <summary>
        /// PBViewUserSimple is also the element type of inviteUsers and the type of userInfo.
        /// </summary>
        [global::ProtoBuf.ProtoMember(37, Name=@"friends")]
        public global::System.Collections.Generic.List<view.PBViewUserSimple> friends { get; set; } = new global::System.Collections.Generic.List<view.PBViewUserSimple>();
        /// <summary>
        /// Singular gem here and gems in PBViewUpdate; both are lists of PBViewGem.
        /// </summary>
        [global::ProtoBuf.ProtoMember(38, Name=@"gem")]
        public global::System.Collections.Generic.List<view.PBViewGem> gem { get; set; } = new global::System.Collections.Generic.List<view.PBViewGem>();
        [global::ProtoBuf.ProtoMember(39, Name=@"gemFragment")]
        public global::System.Collections.Generic.List<view.PBViewGemFragment> gemFragment { get; set; } = new global::System.Collections.Generic.List<view.PBViewGemFragment>();
        /// <summary>
        /// Unlike the gifts list at tag 41, this is a scalar whose presence is tracked through
        /// _giftReceiveNum.
        /// </summary>
        [global::ProtoBuf.ProtoMember(40, Name=@"giftReceiveNum")]
        public int giftReceiveNum { get { return _giftReceiveNum ?? default(int); } set { _giftReceiveNum = value; } }
        private int? _giftReceiveNum;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool giftReceiveNumSpecified { get { return _giftReceiveNum != null; } set { if (value == (_giftReceiveNum == null)) _giftReceiveNum = value ? this.giftReceiveNum : (int?)null; } }
        [global::ProtoBuf.ProtoMember(41, Name=@"gifts")]
        public global::System.Collections.Generic.List<view.PBViewFriendGift> gifts { get; set; } = new global::System.Collections.Generic.List<view.PBViewFriendGift>();
        /// <summary>
        /// Example: gold = 500 makes goldSpecified true; goldSpecified = false then drops the 500,
        /// and setting the flag true again stores 0, not 500.
        /// </summary>
        [global::ProtoBuf.ProtoMember(42, Name=@"gold")]
        public int gold { get { return _gold ?? default(int); } set { _gold = value; } }
        private int? _gold;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool goldSpecified { get { return _gold != null; } set { if (value == (_gold == null)) _gold = value ? this.gold : (int?)null; } }
        /// <summary>
        /// Revenge entries come in two lists of PBViewArenaRevenge: this one and pvpRevengeList at
        /// tag 92.
        /// </summary>
        [global::ProtoBuf.ProtoMember(43, Name=@"grabRevengeList")]
        public global::System.Collections.Generic.List<view.PBViewArenaRevenge> grabRevengeList { get; set; } = new global::System.Collections.Generic.List<view.PBViewArenaRevenge>();
        [global::ProtoBuf.ProtoMember(44, Name=@"guideTask")]
        public view.PBViewUserGuideTask guideTask { get; set; }
        /// <summary>
        /// A nullable bool gives three states: absent, false and true. The getter folds absent into
        /// false, so read hasActivitySpecified when absence matters.
        /// </summary>
        [global::ProtoBuf.ProtoMember(45, Name=@"hasActivity")]
        public bool hasActivity { get { return _hasActivity ?? default(bool); } set { _hasActivity = value; } }
        private bool? _hasActivity;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool hasActivitySpecified { get { return _hasActivity != null; } set { if (value == (_hasActivity == null)) _hasActivity = value ? this.hasActivity : (bool?)null; } }
        [global::ProtoBuf.ProtoMember(46, Name=@"hasAllianceApplicant")]
        public bool hasAllianceApplicant { get { return _hasAllianceApplicant ?? default(bool); } set { _hasAllianceApplicant = value; } }
        private bool? _hasAllianceApplicant;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool hasAllianceApplicantSpecified { get { return _hasAllianceApplicant != null; } set { if (value == (_hasAllianceApplicant == null)) _hasAllianceApplicant = value ? this.hasAllianceApplicant : (bool?)null; } }
        /// <summary>
        /// hasArtifact and hasArtifactFragment, at tags 47 and 48, are stored independently, and
        /// neither is computed from a list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(47, Name=@"hasArtifact")]
        public bool hasArtifact { get { return _hasArtifact ?? default(bool); } set { _hasArtifact = value; } }
        private bool? _hasArtifact;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool hasArtifactSpecified { get { return _hasArtifact != null; } set { if (value == (_hasArtifact == null)) _hasArtifact = value ? this.hasArtifact : (bool?)null; } }
        [global::ProtoBuf.ProtoMember(48, Name=@"hasArtifactFragment")]
        public bool hasArtifactFragment { get { return _hasArtifactFragment ?? default(bool); } set { _hasArtifactFragment = value; } }
        private bool? _hasArtifactFragment;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool hasArtifactFragmentSpecified { get { return _hasArtifactFragment != null; } set { if (value == (_hasArtifactFragment == null)) _hasArtifactFragment = value ? this.hasArtifactFragment : (bool?)null; } }
        /// <summary>
        /// Setting hasBuildingsSpecified = true on an unset flag stores false, since that is what
        /// the getter returns.
        /// </summary>
        [global::ProtoBuf.ProtoMember(49, Name=@"hasBuildings")]
        public bool hasBuildings { get { return _hasBuildings ?? default(bool); } set { _hasBuildings = value; } }
        private bool? _hasBuildings;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool hasBuildingsSpecified { get { return _hasBuildings != null; } set { if (value == (_hasBuildings == null)) _hasBuildings = value ? this.hasBuildings : (bool?)null; } }
        /// <summary>
        /// Plain bool without a nullable backing field or Specified flag, so false and absent
        /// cannot be told apart through this class.
        /// </summary>
        [global::ProtoBuf.ProtoMember(50, Name=@"hasChartArtGid")]
        public bool hasChartArtGid { get; set; }
        /// <summary>
        /// The nullable pattern resumes: hasEquipFragment has a Specified flag, unlike
        /// hasChartArtGid just above.
        /// </summary>
        [global::ProtoBuf.ProtoMember(51, Name=@"hasEquipFragment")]
        public bool hasEquipFragment { get { return _hasEquipFragment ?? default(bool); } set { _hasEquipFragment = value; } }
        private bool? _hasEquipFragment;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool hasEquipFragmentSpecified { get { return _hasEquipFragment != null; } set { if (value == (_hasEquipFragment == null)) _hasEquipFragment = value ? this.hasEquipFragment : (bool?)null; } }
        [global::ProtoBuf.ProtoMember(52, Name=@"hasEquips")]
        public bool hasEquips { get { return _hasEquips ?? default(bool); } set { _hasEquips = value; } }
        private bool? _hasEquips;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool hasEquipsSpecified { get { return _hasEquips != null; } set { if (value == (_hasEquips == null)) _hasEquips = value ? this.hasEquips : (bool?)null; } }
        /// <summary>
        /// The gem flags at tags 53 and 54 match the gemFragment and gem lists at 39 and 38 by name
        /// only.
        /// </summary>
        [global::ProtoBuf.ProtoMember(53, Name=@"hasGemFragment")]
        public bool hasGemFragment { get { return _hasGemFragment ?? default(bool); } set { _hasGemFragment = value; } }
        private bool? _hasGemFragment;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool hasGemFragmentSpecified { get { return _hasGemFragment != null; } set { if (value == (_hasGemFragment == null)) _hasGemFragment = value ? this.hasGemFragment : (bool?)null; } }
        [global::ProtoBuf.ProtoMember(54, Name=@"hasGems")]
        public bool hasGems { get { return _hasGems ?? default(bool); } set { _hasGems = value; } }
        private bool? _hasGems;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool hasGemsSpecified { get { return _hasGems != null; } set { if (value == (_hasGems == null)) _hasGems = value ? this.hasGems : (bool?)null; } }
        /// <summary>
        /// Plain bool like hasChartArtGid; its list, grabRevengeList, is at tag 43.
        /// </summary>
        [global::ProtoBuf.ProtoMember(55, Name=@"hasGrabRevenge")]
        public bool hasGrabRevenge { get; set; }
        /// <summary>
        /// Tracks presence through _hasGuideTask; the guideTask message itself is at tag 44.
        /// </summary>
        [global::ProtoBuf.ProtoMember(56, Name=@"hasGuideTask")]
        public bool hasGuideTask { get { return _hasGuideTask ?? default(bool); } set { _hasGuideTask = value; } }
        private bool? _hasGuideTask;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool hasGuideTaskSpecified { get { return _hasGuideTask != null; } set { if (value == (_hasGuideTask == null)) _hasGuideTask = value ? this.hasGuideTask : (bool?)null; } }
        /// <summary>
        /// hasHeroesSpecified false means the flag was never set or was cleared, even though
        /// hasHeroes then reads false.
        /// </summary>
        [global::ProtoBuf.ProtoMember(57, Name=@"hasHeroes")]
        public bool hasHeroes { get { return _hasHeroes ?? default(bool); } set { _hasHeroes = value; } }
        private bool? _hasHeroes;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool hasHeroesSpecified { get { return _hasHeroes != null; } set { if (value == (_hasHeroes == null)) _hasHeroes = value ? this.hasHeroes : (bool?)null; } }
        [global::ProtoBuf.ProtoMember(58, Name=@"hasItems")]
        public bool hasItems { get { return _hasItems ?? default(bool); } set { _hasItems = value; } }
        private bool? _hasItems;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool hasItemsSpecified { get { return _hasItems != null; } set { if (value == (_hasItems == null)) _hasItems = value ? this.hasItems : (bool?)null; } }
        /// <summary>
        /// Tags 59 to 62 are four plain bools with no Specified flag; a false read from any of them
        /// may mean the value was never set.
        /// </summary>
        [global::ProtoBuf.ProtoMember(59, Name=@"hasLayoutHero")]
        public bool hasLayoutHero { get; set; }
        [global::ProtoBuf.ProtoMember(60, Name=@"hasNewerTask")]
        public bool hasNewerTask { get; set; }
        [global::ProtoBuf.ProtoMember(61, Name=@"hasPVPRevenge")]
        public bool hasPVPRevenge { get; set; }
        [global::ProtoBuf.ProtoMember(62, Name=@"hasRedEnvelopeForPlayer")]
        public bool hasRedEnvelopeForPlayer { get; set; }
        /// <summary>
        /// hasScrolls and hasSoulFragments, at tags 63 and 64, return to the nullable-backed
        /// pattern with Specified flags.
        /// </summary>
        [global::ProtoBuf.ProtoMember(63, Name=@"hasScrolls")]
        public bool hasScrolls { get { return _hasScrolls ?? default(bool); } set { _hasScrolls = value; } }
        private bool? _hasScrolls;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool hasScrollsSpecified { get { return _hasScrolls != null; } set { if (value == (_hasScrolls == null)) _hasScrolls = value ? this.hasScrolls : (bool?)null; } }
        [global::ProtoBuf.ProtoMember(64, Name=@"hasSoulFragments")]
        public bool hasSoulFragments { get { return _hasSoulFragments ?? default(bool); } set { _hasSoulFragments = value; } }
        private bool? _hasSoulFragments;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool hasSoulFragmentsSpecified { get { return _hasSoulFragments != null; } set { if (value == (_hasSoulFragments == null)) _hasSoulFragments = value ? this.hasSoulFragments : (bool?)null; } }
        /// <summary>
        /// Plain bool; the rune lists it matches by name are runes at tag 96 and userAllRunes at
        /// 106.
        /// </summary>
        [global::ProtoBuf.ProtoMember(65, Name=@"hasUserRune")]
        public bool hasUserRune { get; set; }
        [global::ProtoBuf.ProtoMember(66, Name=@"helpUserInfo")]
        public view.PBViewHelpUserInfo helpUserInfo { get; set; }
        /// <summary>
        /// Holds PBViewArtifactFragment; PBViewUpdate sends the same type as fragments at tag 12.
        /// </summary>
        [global::ProtoBuf.ProtoMember(67, Name=@"heroArtFragments")]
        public global::System.Collections.Generic.List<view.PBViewArtifactFragment> heroArtFragments { get; set; } = new global::System.Collections.Generic.List<view.PBViewArtifactFragment>();
        /// <summary>
        /// Lists of PBViewSkill and PBViewHero at tags 68 and 69; PBViewSkillSerializer reads and
        /// writes PBViewSkill itself.
        /// </summary>
        [global::ProtoBuf.ProtoMember(68, Name=@"heroSkill")]
        public global::System.Collections.Generic.List<view.PBViewSkill> heroSkill { get; set; } = new global::System.Collections.Generic.List<view.PBViewSkill>();
        [global::ProtoBuf.ProtoMember(69, Name=@"heroes")]
        public global::System.Collections.Generic.List<view.PBViewHero> heroes { get; set; } = new global::System.Collections.Generic.List<view.PBViewHero>();
        /// <summary>
        /// Stored as a single int with presence tracking; the class gives no meaning to individual
        /// values.
        /// </summary>
        [global::ProtoBuf.ProtoMember(70, Name=@"highLightMarkFlag")]
        public int highLightMarkFlag { get { return _highLightMarkFlag ?? default(int); } set { _highLightMarkFlag = value; } }
        private int? _highLightMarkFlag;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool highLightMarkFlagSpecified { get { return _highLightMarkFlag != null; } set { if (value == (_highLightMarkFlag == null)) _highLightMarkFlag = value ? this.highLightMarkFlag : (int?)null; } }
        /// <summary>
        /// The only long member, and a plain one: an unset id reads 0 and has no Specified flag.
        /// </summary>
        [global::ProtoBuf.ProtoMember(71, Name=@"id")]
        public long id { get; set; }
        /// <summary>
        /// Instance data is spread over instance, mistyInstance and raidInstance, at tags 72, 81
        /// and 93.
        /// </summary>
        [global::ProtoBuf.ProtoMember(72, Name=@"instance")]
        public view.PBViewInstance instance { get; set; }
        [global::ProtoBuf.ProtoMember(73, Name=@"inviteCode")]
        public view.PBViewUserInviteCode inviteCode { get; set; }
        /// <summary>
        /// Created empty; like any list here it can be replaced by assignment, which is the only
        /// way it becomes null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(74, Name=@"inviteUsers")]
        public global::System.Collections.Generic.List<view.PBViewUserSimple> inviteUsers { get; set; } = new global::System.Collections.Generic.List<view.PBViewUserSimple>();
        [global::ProtoBuf.ProtoMember(75, Name=@"items")]
        public global::System.Collections.Generic.List<view.PBViewItem> items { get; set; } = new global::System.Collections.Generic.List<view.PBViewItem>();
        /// <summary>
        /// Holds PBViewHeroSimple, a different type from the PBViewHero entries in heroes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(76, Name=@"layoutHeros")]
        public global::System.Collections.Generic.List<view.PBViewHeroSimple> layoutHeros { get; set; } = new global::System.Collections.Generic.List<view.PBViewHeroSimple>();
        /// <summary>
        /// Two recovery timers sit at tags 77 and 78, each an int with presence tracking; the class
        /// does no arithmetic or clamping on them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(77, Name=@"leftPowerRecoverTime")]
        public int leftPowerRecoverTime { get { return _leftPowerRecoverTime ?? default(int); } set { _leftPowerRecoverTime = value; } }
        private int? _leftPowerRecoverTime;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool leftPowerRecoverTimeSpecified { get { return _leftPowerRecoverTime != null; } set { if (value == (_leftPowerRecoverTime == null)) _leftPowerRecoverTime = value ? this.leftPowerRecoverTime : (int?)null; } }
        [global::ProtoBuf.ProtoMember(78, Name=@"leftStaminaRecoverTime")]
        public int leftStaminaRecoverTime { get { return _leftStaminaRecoverTime ?? default(int); } set { _leftStaminaRecoverTime = value; } }
        private int? _leftStaminaRecoverTime;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool leftStaminaRecoverTimeSpecified { get { return _leftStaminaRecoverTime != null; } set { if (value == (_leftStaminaRecoverTime == null)) _leftStaminaRecoverTime = value ? this.leftStaminaRecoverTime : (int?)null; } }
        /// <summary>
        /// level reads 0 when unset; check levelSpecified rather than testing for 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(79, Name=@"level")]
        public int level { get { return _level ?? default(int); } set { _level = value; } }
        private int? _level;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool levelSpecified { get { return _level != null; } set { if (value == (_level == null)) _level = value ? this.level : (int?)null; } }
        /// <summary>
        /// Reference member; null means no loop reward data was set.
        /// </summary>
        [global::ProtoBuf.ProtoMember(80, Name=@"loopReward")]
        public view.PBViewUserLoopReward loopReward { get; set; }
        [global::ProtoBuf.ProtoMember(81, Name=@"mistyInstance")]
        public view.PBViewMistyInstance mistyInstance { get; set; }
        /// <summary>
        /// Same element type as PBViewUpdate.mistyInvite at tag 19, under a different name.
        /// </summary>
        [global::ProtoBuf.ProtoMember(82, Name=@"mistyInviteRecords")]
        public global::System.Collections.Generic.List<view.PBViewMistyInviteRecord> mistyInviteRecords { get; set; } = new global::System.Collections.Generic.List<view.PBViewMistyInviteRecord>();
        /// <summary>
        /// mojo = -1 is stored as given; only null marks absence, never a special number.
        /// </summary>
        [global::ProtoBuf.ProtoMember(83, Name=@"mojo")]
        public int mojo { get { return _mojo ?? default(int); } set { _mojo = value; } }
        private int? _mojo;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool mojoSpecified { get { return _mojo != null; } set { if (value == (_mojo == null)) _mojo = value ? this.mojo : (int?)null; } }
        /// <summary>
        /// Two separate day counts, at tags 84 and 85, each with its own Specified flag; setting
        /// one never touches the other.
        /// </summary>
        [global::ProtoBuf.ProtoMember(84, Name=@"monthCardDays")]
        public int monthCardDays { get { return _monthCardDays ?? default(int); } set { _monthCardDays = value; } }
        private int? _monthCardDays;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool monthCardDaysSpecified { get { return _monthCardDays != null; } set { if (value == (_monthCardDays == null)) _monthCardDays = value ? this.monthCardDays : (int?)null; } }
        [global::ProtoBuf.ProtoMember(85, Name=@"monthCardLiteDays")]
        public int monthCardLiteDays { get { return _monthCardLiteDays ?? default(int); } set { _monthCardLiteDays = value; } }
        private int? _monthCardLiteDays;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool monthCardLiteDaysSpecified { get { return _monthCardLiteDays != null; } set { if (value == (_monthCardLiteDays == null)) _monthCardLiteDays = value ? this.monthCardLiteDays : (int?)null; } }
        /// <summary>
        /// mysteryCoin and mysteryItem, at tags 86 and 87, are independent: the first is an int
        /// with presence tracking, the second a message.
        /// </summary>
        [global::ProtoBuf.ProtoMember(86, Name=@"mysteryCoin")]
        public int mysteryCoin { get { return _mysteryCoin ?? default(int); } set { _mysteryCoin = value; } }
        private int? _mysteryCoin;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool mysteryCoinSpecified { get { return _mysteryCoin != null; } set { if (value == (_mysteryCoin == null)) _mysteryCoin = value ? this.mysteryCoin : (int?)null; } }
        [global::ProtoBuf.ProtoMember(87, Name=@"mysteryItem")]
        public view.PBViewUserMysteryItem mysteryItem { get; set; }
        /// <summary>
        /// Starts as an empty string rather than null, and has no Specified flag.
        /// </summary>
        [global::ProtoBuf.ProtoMember(88, Name=@"name")]
        public string name { get; set; } = "";
        /// <summary>
        /// The only member typed from the config namespace; every other message type here comes
        /// from view.
        /// </summary>
        [global::ProtoBuf.ProtoMember(89, Name=@"newerTaskPattern")]
        public global::System.Collections.Generic.List<config.PBNewerTaskPatternConf> newerTaskPattern { get; set; } = new global::System.Collections.Generic.List<config.PBNewerTaskPatternConf>();
        /// <summary>
        /// Same element type as PBViewUpdate.updateNewerTask at tag 24; the plain hasNewerTask at
        /// tag 60 is stored apart.
        /// </summary>
        [global::ProtoBuf.ProtoMember(90, Name=@"newerTasks")]
        public global::System.Collections.Generic.List<view.PBViewUserNewerTask> newerTasks { get; set; } = new global::System.Collections.Generic.List<view.PBViewUserNewerTask>();
        /// <summary>
        /// power and stamina, at tags 91 and 100, match the timers at 77 and 78 only by name;
        /// nothing here links them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(91, Name=@"power")]
        public int power { get { return _power ?? default(int); } set { _power = value; } }
        private int? _power;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool powerSpecified { get { return _power != null; } set { if (value == (_power == null)) _power = value ? this.power : (int?)null; } }
        /// <summary>
        /// Paired by name with the plain hasPVPRevenge at tag 61, which is not derived from this
        /// list's count.
        /// </summary>
        [global::ProtoBuf.ProtoMember(92, Name=@"pvpRevengeList")]
        public global::System.Collections.Generic.List<view.PBViewArenaRevenge> pvpRevengeList { get; set; } = new global::System.Collections.Generic.List<view.PBViewArenaRevenge>();
        [global::ProtoBuf.ProtoMember(93, Name=@"raidInstance")]
        public view.PBViewRaidInstance raidInstance { get; set; }
        [global::ProtoBuf.ProtoMember(94, Name=@"raidPalace")]
        public view.PBViewUserRaidPalace raidPalace { get; set; }
        /// <summary>
        /// A list of PBViewRedEnvelopForPlayer; the plain hasRedEnvelopeForPlayer at tag 62 is set
        /// independently.
        /// </summary>
        [global::ProtoBuf.ProtoMember(95, Name=@"redEnvelopeForPlayer")]
        public global::System.Collections.Generic.List<view.PBViewRedEnvelopForPlayer> redEnvelopeForPlayer { get; set; } = new global::System.Collections.Generic.List<view.PBViewRedEnvelopForPlayer>();
        /// <summary>
        /// Ints in insertion order with duplicates kept; userAllRunes at tag 106 is a separate list
        /// with the same element type.
        /// </summary>
        [global::ProtoBuf.ProtoMember(96, Name=@"runes")]
        public global::System.Collections.Generic.List<int> runes { get; set; } = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// A second list of PBViewHeroArtifact beside artifacts at tag 12; code must pick the list
        /// by member, since the elements are of one type.
        /// </summary>
        [global::ProtoBuf.ProtoMember(97, Name=@"scrolls")]
        public global::System.Collections.Generic.List<view.PBViewHeroArtifact> scrolls { get; set; } = new global::System.Collections.Generic.List<view.PBViewHeroArtifact>();
        /// <summary>
        /// Plain int: unset reads 0, and there is no Specified flag to say otherwise.
        /// </summary>
        [global::ProtoBuf.ProtoMember(98, Name=@"sex")]
        public int sex { get; set; }
        [global::ProtoBuf.ProtoMember(99, Name=@"soulFragments")]
        public global::System.Collections.Generic.List<view.PBViewSoulFragment> soulFragments { get; set; } = new global::System.Collections.Generic.List<view.PBViewSoulFragment>();
        /// <summary>
        /// Worked example: stamina = 30 then staminaSpecified = true leaves 30, because the setter
        /// only acts when the flag would change.
        /// </summary>
        [global::ProtoBuf.ProtoMember(100, Name=@"stamina")]
        public int stamina { get { return _stamina ?? default(int); } set { _stamina = value; } }
        private int? _stamina;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool staminaSpecified { get { return _stamina != null; } set { if (value == (_stamina == null)) _stamina = value ? this.stamina : (int?)null; } }
        /// <summary>
        /// Null until set; when present it is a PBViewStarChest carrying its own history list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(101, Name=@"starChest")]
        public view.PBViewStarChest starChest { get; set; }
        /// <summary>
        /// List of PBViewUserTask, the same type PBViewUpdate sends as tasks at tag 23.
        /// </summary>
        [global::ProtoBuf.ProtoMember(102, Name=@"tasks")]
        public global::System.Collections.Generic.List<view.PBViewUserTask> tasks { get; set; } = new global::System.Collections.Generic.List<view.PBViewUserTask>();
        [global::ProtoBuf.ProtoMember(103, Name=@"tavern")]
        public view.PBViewUserTavern tavern { get; set; }
        [global::ProtoBuf.ProtoMember(104, Name=@"tech")]
        public view.PBViewUserTech tech { get; set; }
        /// <summary>
        /// usedPopulation has presence tracking; nothing here compares it with any capacity.
        /// </summary>
        [global::ProtoBuf.ProtoMember(105, Name=@"usedPopulation")]
        public int usedPopulation { get { return _usedPopulation ?? default(int); } set { _usedPopulation = value; } }
        private int? _usedPopulation;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool usedPopulationSpecified { get { return _usedPopulation != null; } set { if (value == (_usedPopulation == null)) _usedPopulation = value ? this.usedPopulation : (int?)null; } }
        /// <summary>
        /// Independent of runes at tag 96; the class keeps the two lists apart and never merges
        /// them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(106, Name=@"userAllRunes")]
        public global::System.Collections.Generic.List<int> userAllRunes { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(107, Name=@"userAllianceBossWar")]
        public view.PBViewUserAllianceBossWar userAllianceBossWar { get; set; }
        /// <summary>
        /// List of PBViewAllianceSimple; the single alliance message at tag 4 is a separate member.
        /// </summary>
        [global::ProtoBuf.ProtoMember(108, Name=@"userAppAlliance")]
        public global::System.Collections.Generic.List<view.PBViewAllianceSimple> userAppAlliance { get; set; } = new global::System.Collections.Generic.List<view.PBViewAllianceSimple>();
        /// <summary>
        /// Tags 109 to 115 are all single messages that stay null until set.
        /// </summary>
        [global::ProtoBuf.ProtoMember(109, Name=@"userBossWar")]
        public view.PBViewUserBossWar userBossWar { get; set; }
        [global::ProtoBuf.ProtoMember(110, Name=@"userGuide")]
        public view.PBViewUserGuide userGuide { get; set; }
        [global::ProtoBuf.ProtoMember(111, Name=@"userInfo")]
        public view.PBViewUserSimple userInfo { get; set; }
        [global::ProtoBuf.ProtoMember(112, Name=@"userMobileBundle")]
        public view.PBViewUserMobileBundle userMobileBundle { get; set; }
        [global::ProtoBuf.ProtoMember(113, Name=@"userRaidTower")]
        public view.PBViewUserRaidTower userRaidTower { get; set; }
        [global::ProtoBuf.ProtoMember(114, Name=@"userServerAttr")]
        public view.PBViewUserOpenServerAttr userServerAttr { get; set; }
        [global::ProtoBuf.ProtoMember(115, Name=@"vip")]
        public view.PBViewUserVip vip { get; set; }
        /// <summary>
        /// wallHp = 0 differs from an unset wall HP only through wallHpSpecified.
        /// </summary>
        [global::ProtoBuf.ProtoMember(116, Name=@"wallHp")]
        public int wallHp { get { return _wallHp ?? default(int); } set { _wallHp = value; } }
        private int? _wallHp;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool wallHpSpecified { get { return _wallHp != null; } set { if (value == (_wallHp == null)) _wallHp = value ? this.wallHp : (int?)null; } }
        /// <summary>
        /// Holds one PBViewUserWishShopItem, not a list; null until set.
        /// </summary>
        [global::ProtoBuf.ProtoMember(117, Name=@"wishShopItems")]
        public view.PBViewUserWishShopItem wishShopItems { get; set; }
        /// <summary>
        /// Highest tag in the class, at 118; a new member needs a number not already used, and
        /// changing an existing number leaves data written under the old tag unread by this member.
        /// </summary>
        [global::ProtoBuf.ProtoMember(118, Name=@"xp")]
        public int xp { get { return _xp ?? default(int); } set { _xp = value; } }
        private int? _xp;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool xpSpecified { get { return _xp != null; } set { if (value == (_xp == null)) _xp = value ? this.xp : (int?)null; } }

        /// <summary>
        /// Created on demand by protobuf-net's Extensible helper to keep fields whose tags none of
        /// the 118 members map, so they can be written back out.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit interface implementation, hidden from normal member access; it passes the field
        /// by ref so the helper can allocate it when createIfMissing is true and leave it null
        /// otherwise.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
