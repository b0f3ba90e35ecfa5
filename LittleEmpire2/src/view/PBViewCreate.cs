/*
 * Defines a message made only of repeated fields, 33 of them under tags 1 to 33, holding lists of
 * other view types, strings or ints. Every list starts empty, so a freshly constructed instance
 * holds no null lists. Several fields share an element type, so only the tag number tells them
 * apart on the wire: allianceApplicant, friends and invites all hold PBViewUserSimple; artfacts
 * and scrolls hold PBViewHeroArtifact; grabRevenge and pvpRevenge hold PBViewArenaRevenge.
 * PBViewDelete reuses many of these names under different numbers, and for friends, invites and
 * formation it carries 64-bit numbers instead of entries.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace view
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBViewCreate")]
    public partial class PBViewCreate : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Each element is written as its own length-prefixed occurrence of tag 1. The order in the
        /// list is the order on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"activity")]
        public global::System.Collections.Generic.List<view.PBViewUserActivity> activity { get; set; } = new global::System.Collections.Generic.List<view.PBViewUserActivity>();
        /// <summary>
        /// Shares PBViewUserSimple with friends and invites. Tag 2 is what marks an entry as
        /// belonging to this list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"allianceApplicant")]
        public global::System.Collections.Generic.List<view.PBViewUserSimple> allianceApplicant { get; set; } = new global::System.Collections.Generic.List<view.PBViewUserSimple>();
        [global::ProtoBuf.ProtoMember(3, Name=@"allianceMember")]
        public global::System.Collections.Generic.List<view.PBViewAllianceMember> allianceMember { get; set; } = new global::System.Collections.Generic.List<view.PBViewAllianceMember>();
        /// <summary>
        /// Strings can't be packed, so each element is a separate tag 4 entry. An empty string
        /// still counts as an element.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name=@"appsFlyersExt")]
        public global::System.Collections.Generic.List<string> appsFlyersExt { get; set; } = new global::System.Collections.Generic.List<string>();
        /// <summary>
        /// Holds the same PBViewHeroArtifact type as scrolls. The two lists differ only by tag, 5
        /// here and 30 there.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name=@"artfacts")]
        public global::System.Collections.Generic.List<view.PBViewHeroArtifact> artfacts { get; set; } = new global::System.Collections.Generic.List<view.PBViewHeroArtifact>();
        [global::ProtoBuf.ProtoMember(6, Name=@"buildings")]
        public global::System.Collections.Generic.List<view.PBViewBuilding> buildings { get; set; } = new global::System.Collections.Generic.List<view.PBViewBuilding>();
        [global::ProtoBuf.ProtoMember(7, Name=@"buyRecords")]
        public global::System.Collections.Generic.List<view.PBViewUserBuyRecord> buyRecords { get; set; } = new global::System.Collections.Generic.List<view.PBViewUserBuyRecord>();
        /// <summary>
        /// The attribute sets no IsPacked, so protobuf-net's default writes each value as its own
        /// key and varint. For example, [7, 300] becomes 0x40 0x07 and then 0x40 0xAC 0x02.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, Name=@"chartArtifactGid")]
        public global::System.Collections.Generic.List<int> chartArtifactGid { get; set; } = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// Same encoding as chartArtifactGid but under tag 9, whose key byte is 0x48.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, Name=@"chartHeroGid")]
        public global::System.Collections.Generic.List<int> chartHeroGid { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(10, Name=@"equipFragments")]
        public global::System.Collections.Generic.List<view.PBViewEquipFragment> equipFragments { get; set; } = new global::System.Collections.Generic.List<view.PBViewEquipFragment>();
        [global::ProtoBuf.ProtoMember(11, Name=@"equips")]
        public global::System.Collections.Generic.List<view.PBViewEquip> equips { get; set; } = new global::System.Collections.Generic.List<view.PBViewEquip>();
        /// <summary>
        /// PBViewDelete's formation is a list of long values rather than PBViewUserFormation
        /// entries.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12, Name=@"formation")]
        public global::System.Collections.Generic.List<view.PBViewUserFormation> formation { get; set; } = new global::System.Collections.Generic.List<view.PBViewUserFormation>();
        [global::ProtoBuf.ProtoMember(13, Name=@"formationFragment")]
        public global::System.Collections.Generic.List<view.PBViewUserFormationFragment> formationFragment { get; set; } = new global::System.Collections.Generic.List<view.PBViewUserFormationFragment>();
        [global::ProtoBuf.ProtoMember(14, Name=@"formationMaterials")]
        public global::System.Collections.Generic.List<view.PBViewUserFormationMaterials> formationMaterials { get; set; } = new global::System.Collections.Generic.List<view.PBViewUserFormationMaterials>();
        [global::ProtoBuf.ProtoMember(15, Name=@"forwardNote")]
        public global::System.Collections.Generic.List<view.PBViewForwardBattleNotification> forwardNote { get; set; } = new global::System.Collections.Generic.List<view.PBViewForwardBattleNotification>();
        [global::ProtoBuf.ProtoMember(16, Name=@"fragments")]
        public global::System.Collections.Generic.List<view.PBViewArtifactFragment> fragments { get; set; } = new global::System.Collections.Generic.List<view.PBViewArtifactFragment>();
        [global::ProtoBuf.ProtoMember(17, Name=@"friendRelation")]
        public global::System.Collections.Generic.List<view.PBViewFriendRelation> friendRelation { get; set; } = new global::System.Collections.Generic.List<view.PBViewFriendRelation>();
        /// <summary>
        /// PBViewUserSimple again. PBViewDelete's friends holds long values instead.
        /// </summary>
        [global::ProtoBuf.ProtoMember(18, Name=@"friends")]
        public global::System.Collections.Generic.List<view.PBViewUserSimple> friends { get; set; } = new global::System.Collections.Generic.List<view.PBViewUserSimple>();
        [global::ProtoBuf.ProtoMember(19, Name=@"gemFragment")]
        public global::System.Collections.Generic.List<view.PBViewGemFragment> gemFragment { get; set; } = new global::System.Collections.Generic.List<view.PBViewGemFragment>();
        [global::ProtoBuf.ProtoMember(20, Name=@"gems")]
        public global::System.Collections.Generic.List<view.PBViewGem> gems { get; set; } = new global::System.Collections.Generic.List<view.PBViewGem>();
        /// <summary>
        /// Shares PBViewArenaRevenge with pvpRevenge at tag 28.
        /// </summary>
        [global::ProtoBuf.ProtoMember(21, Name=@"grabRevenge")]
        public global::System.Collections.Generic.List<view.PBViewArenaRevenge> grabRevenge { get; set; } = new global::System.Collections.Generic.List<view.PBViewArenaRevenge>();
        [global::ProtoBuf.ProtoMember(22, Name=@"heroSkill")]
        public global::System.Collections.Generic.List<view.PBViewSkill> heroSkill { get; set; } = new global::System.Collections.Generic.List<view.PBViewSkill>();
        /// <summary>
        /// Tag 23 here but 17 in PBViewDelete. Numbers are scoped to each message, so the same name
        /// can carry different tags.
        /// </summary>
        [global::ProtoBuf.ProtoMember(23, Name=@"heroes")]
        public global::System.Collections.Generic.List<view.PBViewHero> heroes { get; set; } = new global::System.Collections.Generic.List<view.PBViewHero>();
        /// <summary>
        /// PBViewDelete's invites is a list of long, not of PBViewUserSimple.
        /// </summary>
        [global::ProtoBuf.ProtoMember(24, Name=@"invites")]
        public global::System.Collections.Generic.List<view.PBViewUserSimple> invites { get; set; } = new global::System.Collections.Generic.List<view.PBViewUserSimple>();
        [global::ProtoBuf.ProtoMember(25, Name=@"items")]
        public global::System.Collections.Generic.List<view.PBViewItem> items { get; set; } = new global::System.Collections.Generic.List<view.PBViewItem>();
        [global::ProtoBuf.ProtoMember(26, Name=@"mistyInvite")]
        public global::System.Collections.Generic.List<view.PBViewMistyInviteRecord> mistyInvite { get; set; } = new global::System.Collections.Generic.List<view.PBViewMistyInviteRecord>();
        [global::ProtoBuf.ProtoMember(27, Name=@"newertask")]
        public global::System.Collections.Generic.List<view.PBViewUserNewerTask> newertask { get; set; } = new global::System.Collections.Generic.List<view.PBViewUserNewerTask>();
        [global::ProtoBuf.ProtoMember(28, Name=@"pvpRevenge")]
        public global::System.Collections.Generic.List<view.PBViewArenaRevenge> pvpRevenge { get; set; } = new global::System.Collections.Generic.List<view.PBViewArenaRevenge>();
        [global::ProtoBuf.ProtoMember(29, Name=@"runes")]
        public global::System.Collections.Generic.List<view.PBViewUserRune> runes { get; set; } = new global::System.Collections.Generic.List<view.PBViewUserRune>();
        [global::ProtoBuf.ProtoMember(30, Name=@"scrolls")]
        public global::System.Collections.Generic.List<view.PBViewHeroArtifact> scrolls { get; set; } = new global::System.Collections.Generic.List<view.PBViewHeroArtifact>();
        [global::ProtoBuf.ProtoMember(31, Name=@"soulFragments")]
        public global::System.Collections.Generic.List<view.PBViewSoulFragment> soulFragments { get; set; } = new global::System.Collections.Generic.List<view.PBViewSoulFragment>();
        [global::ProtoBuf.ProtoMember(32, Name=@"tasks")]
        public global::System.Collections.Generic.List<view.PBViewUserTask> tasks { get; set; } = new global::System.Collections.Generic.List<view.PBViewUserTask>();
        /// <summary>
        /// The highest tag in this message. A new field needs a number outside 1 to 33.
        /// </summary>
        [global::ProtoBuf.ProtoMember(33, Name=@"userAppAlliance")]
        public global::System.Collections.Generic.List<view.PBViewAllianceSimple> userAppAlliance { get; set; } = new global::System.Collections.Generic.List<view.PBViewAllianceSimple>();

        /// <summary>
        /// Unknown-field storage for this message. It stays null until requested with
        /// createIfMissing true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// This is an explicit interface implementation, so it is reachable only through an
        /// IExtensible reference. protobuf-net's Extensible helper creates the slot on demand.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
