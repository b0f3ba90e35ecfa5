/*
 * Defines a message of 25 repeated fields under tags 1 to 25, most of them lists of the same view
 * types PBViewCreate carries. Five of them (formation, formationFrament, formationMaterials,
 * friends and invites) hold 64-bit numbers instead of full entries, while the rest hold complete
 * objects. The names overlap with PBViewCreate but the numbering doesn't: heroes is 17 here and 23
 * there, so each message's tags must be matched against its own contract. A gifts list of
 * PBViewFriendGift appears here and has no counterpart in PBViewCreate. Every list starts empty.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace view
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBViewDelete")]
    public partial class PBViewDelete : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Holds PBViewGemFragment, the same element type as PBViewCreate's gemFragment at tag 19.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"Gemfragment")]
        public global::System.Collections.Generic.List<view.PBViewGemFragment> Gemfragment { get; set; } = new global::System.Collections.Generic.List<view.PBViewGemFragment>();
        /// <summary>
        /// Holds PBViewUserSimple, as allianceApplicant does in PBViewCreate.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"allianceApp")]
        public global::System.Collections.Generic.List<view.PBViewUserSimple> allianceApp { get; set; } = new global::System.Collections.Generic.List<view.PBViewUserSimple>();
        [global::ProtoBuf.ProtoMember(3, Name=@"allianceMember")]
        public global::System.Collections.Generic.List<view.PBViewAllianceMember> allianceMember { get; set; } = new global::System.Collections.Generic.List<view.PBViewAllianceMember>();
        [global::ProtoBuf.ProtoMember(4, Name=@"artfacts")]
        public global::System.Collections.Generic.List<view.PBViewHeroArtifact> artfacts { get; set; } = new global::System.Collections.Generic.List<view.PBViewHeroArtifact>();
        [global::ProtoBuf.ProtoMember(5, Name=@"buildings")]
        public global::System.Collections.Generic.List<view.PBViewBuilding> buildings { get; set; } = new global::System.Collections.Generic.List<view.PBViewBuilding>();
        [global::ProtoBuf.ProtoMember(6, Name=@"equipFragments")]
        public global::System.Collections.Generic.List<view.PBViewEquipFragment> equipFragments { get; set; } = new global::System.Collections.Generic.List<view.PBViewEquipFragment>();
        [global::ProtoBuf.ProtoMember(7, Name=@"equips")]
        public global::System.Collections.Generic.List<view.PBViewEquip> equips { get; set; } = new global::System.Collections.Generic.List<view.PBViewEquip>();
        /// <summary>
        /// These are 64-bit numbers, not PBViewUserFormation entries as in PBViewCreate. Each value
        /// is a varint: for example, 1000 becomes 0xE8 0x07 after its key byte 0x40.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, Name=@"formation")]
        public global::System.Collections.Generic.List<long> formation { get; set; } = new global::System.Collections.Generic.List<long>();
        /// <summary>
        /// Same long encoding as formation, under tag 9.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, Name=@"formationFrament")]
        public global::System.Collections.Generic.List<long> formationFrament { get; set; } = new global::System.Collections.Generic.List<long>();
        /// <summary>
        /// long values again, under tag 10 with key byte 0x50.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, Name=@"formationMaterials")]
        public global::System.Collections.Generic.List<long> formationMaterials { get; set; } = new global::System.Collections.Generic.List<long>();
        [global::ProtoBuf.ProtoMember(11, Name=@"fragments")]
        public global::System.Collections.Generic.List<view.PBViewArtifactFragment> fragments { get; set; } = new global::System.Collections.Generic.List<view.PBViewArtifactFragment>();
        /// <summary>
        /// Unlike PBViewCreate's list of PBViewUserSimple, this holds only long values. A negative
        /// value takes ten bytes as a varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12, Name=@"friends")]
        public global::System.Collections.Generic.List<long> friends { get; set; } = new global::System.Collections.Generic.List<long>();
        [global::ProtoBuf.ProtoMember(13, Name=@"gems")]
        public global::System.Collections.Generic.List<view.PBViewGem> gems { get; set; } = new global::System.Collections.Generic.List<view.PBViewGem>();
        /// <summary>
        /// No field of this element type appears in PBViewCreate.
        /// </summary>
        [global::ProtoBuf.ProtoMember(14, Name=@"gifts")]
        public global::System.Collections.Generic.List<view.PBViewFriendGift> gifts { get; set; } = new global::System.Collections.Generic.List<view.PBViewFriendGift>();
        /// <summary>
        /// Shares PBViewArenaRevenge with pvpRevenge. The two differ only by tag, 15 here and 21
        /// there.
        /// </summary>
        [global::ProtoBuf.ProtoMember(15, Name=@"grabRevenge")]
        public global::System.Collections.Generic.List<view.PBViewArenaRevenge> grabRevenge { get; set; } = new global::System.Collections.Generic.List<view.PBViewArenaRevenge>();
        [global::ProtoBuf.ProtoMember(16, Name=@"heroSkill")]
        public global::System.Collections.Generic.List<view.PBViewSkill> heroSkill { get; set; } = new global::System.Collections.Generic.List<view.PBViewSkill>();
        /// <summary>
        /// Tag 17 here, while PBViewCreate sends heroes under 23.
        /// </summary>
        [global::ProtoBuf.ProtoMember(17, Name=@"heroes")]
        public global::System.Collections.Generic.List<view.PBViewHero> heroes { get; set; } = new global::System.Collections.Generic.List<view.PBViewHero>();
        /// <summary>
        /// long values, encoded the same way as friends.
        /// </summary>
        [global::ProtoBuf.ProtoMember(18, Name=@"invites")]
        public global::System.Collections.Generic.List<long> invites { get; set; } = new global::System.Collections.Generic.List<long>();
        [global::ProtoBuf.ProtoMember(19, Name=@"items")]
        public global::System.Collections.Generic.List<view.PBViewItem> items { get; set; } = new global::System.Collections.Generic.List<view.PBViewItem>();
        [global::ProtoBuf.ProtoMember(20, Name=@"mistyInvite")]
        public global::System.Collections.Generic.List<view.PBViewMistyInviteRecord> mistyInvite { get; set; } = new global::System.Collections.Generic.List<view.PBViewMistyInviteRecord>();
        [global::ProtoBuf.ProtoMember(21, Name=@"pvpRevenge")]
        public global::System.Collections.Generic.List<view.PBViewArenaRevenge> pvpRevenge { get; set; } = new global::System.Collections.Generic.List<view.PBViewArenaRevenge>();
        /// <summary>
        /// Same PBViewHeroArtifact type as artfacts at tag 4. Only the tag separates the two.
        /// </summary>
        [global::ProtoBuf.ProtoMember(22, Name=@"scrolls")]
        public global::System.Collections.Generic.List<view.PBViewHeroArtifact> scrolls { get; set; } = new global::System.Collections.Generic.List<view.PBViewHeroArtifact>();
        [global::ProtoBuf.ProtoMember(23, Name=@"soulFragments")]
        public global::System.Collections.Generic.List<view.PBViewSoulFragment> soulFragments { get; set; } = new global::System.Collections.Generic.List<view.PBViewSoulFragment>();
        [global::ProtoBuf.ProtoMember(24, Name=@"tasks")]
        public global::System.Collections.Generic.List<view.PBViewUserTask> tasks { get; set; } = new global::System.Collections.Generic.List<view.PBViewUserTask>();
        /// <summary>
        /// The highest tag, 25. Adding a field needs a number outside 1 to 25.
        /// </summary>
        [global::ProtoBuf.ProtoMember(25, Name=@"userAppAlliance")]
        public global::System.Collections.Generic.List<view.PBViewAllianceSimple> userAppAlliance { get; set; } = new global::System.Collections.Generic.List<view.PBViewAllianceSimple>();

        /// <summary>
        /// Unknown-field storage that stays null until requested with createIfMissing true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Reachable only through IExtensible. protobuf-net's Extensible helper allocates the slot
        /// on demand.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
