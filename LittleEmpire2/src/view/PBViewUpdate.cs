/*
 * Carries a batch of player data as the PBViewUpdate contract: twenty-four repeated fields, tags 1
 * to 24, each a list of a view message type and nothing else. Every list starts empty, so an
 * update that fills one collection leaves the others empty rather than null. Protobuf writes no
 * entries for an empty repeated field. Several lists share element types and near-names with
 * PBViewUser's lists but use their own tags and spellings. Unmapped fields go to extensionObject.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace view
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBViewUpdate")]
    public partial class PBViewUpdate : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Same element type and the same tag 1 as PBViewUser.activity.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"activity")]
        public global::System.Collections.Generic.List<view.PBViewUserActivity> activity { get; set; } = new global::System.Collections.Generic.List<view.PBViewUserActivity>();
        /// <summary>
        /// A list here, whereas PBViewUser.allianceMember at tag 6 holds a single
        /// PBViewAllianceMember.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"allianceMember")]
        public global::System.Collections.Generic.List<view.PBViewAllianceMember> allianceMember { get; set; } = new global::System.Collections.Generic.List<view.PBViewAllianceMember>();
        /// <summary>
        /// Name kept as it stands on the wire; it shares the element type PBViewHeroArtifact with
        /// scrolls at tag 20, so only the tag tells the two lists apart.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"artfacts")]
        public global::System.Collections.Generic.List<view.PBViewHeroArtifact> artfacts { get; set; } = new global::System.Collections.Generic.List<view.PBViewHeroArtifact>();
        [global::ProtoBuf.ProtoMember(4, Name=@"buildings")]
        public global::System.Collections.Generic.List<view.PBViewBuilding> buildings { get; set; } = new global::System.Collections.Generic.List<view.PBViewBuilding>();
        /// <summary>
        /// PBViewUser calls its matching list buyRecord, at tag 15; the Name strings differ, so the
        /// two contracts do not line up by name.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name=@"buyRecords")]
        public global::System.Collections.Generic.List<view.PBViewUserBuyRecord> buyRecords { get; set; } = new global::System.Collections.Generic.List<view.PBViewUserBuyRecord>();
        [global::ProtoBuf.ProtoMember(6, Name=@"dailytasks")]
        public global::System.Collections.Generic.List<view.PBViewUserDailyTask> dailytasks { get; set; } = new global::System.Collections.Generic.List<view.PBViewUserDailyTask>();
        [global::ProtoBuf.ProtoMember(7, Name=@"equipFragments")]
        public global::System.Collections.Generic.List<view.PBViewEquipFragment> equipFragments { get; set; } = new global::System.Collections.Generic.List<view.PBViewEquipFragment>();
        [global::ProtoBuf.ProtoMember(8, Name=@"equips")]
        public global::System.Collections.Generic.List<view.PBViewEquip> equips { get; set; } = new global::System.Collections.Generic.List<view.PBViewEquip>();
        [global::ProtoBuf.ProtoMember(9, Name=@"formation")]
        public global::System.Collections.Generic.List<view.PBViewUserFormation> formation { get; set; } = new global::System.Collections.Generic.List<view.PBViewUserFormation>();
        [global::ProtoBuf.ProtoMember(10, Name=@"formationFragment")]
        public global::System.Collections.Generic.List<view.PBViewUserFormationFragment> formationFragment { get; set; } = new global::System.Collections.Generic.List<view.PBViewUserFormationFragment>();
        [global::ProtoBuf.ProtoMember(11, Name=@"formationMaterials")]
        public global::System.Collections.Generic.List<view.PBViewUserFormationMaterials> formationMaterials { get; set; } = new global::System.Collections.Generic.List<view.PBViewUserFormationMaterials>();
        /// <summary>
        /// Holds PBViewArtifactFragment, the type PBViewUser stores under heroArtFragments at tag
        /// 67.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12, Name=@"fragments")]
        public global::System.Collections.Generic.List<view.PBViewArtifactFragment> fragments { get; set; } = new global::System.Collections.Generic.List<view.PBViewArtifactFragment>();
        /// <summary>
        /// friendRelation and gemFragment use the same types as PBViewUser's lists of those names,
        /// at tags 13 and 14 here against 36 and 39 there.
        /// </summary>
        [global::ProtoBuf.ProtoMember(13, Name=@"friendRelation")]
        public global::System.Collections.Generic.List<view.PBViewFriendRelation> friendRelation { get; set; } = new global::System.Collections.Generic.List<view.PBViewFriendRelation>();
        [global::ProtoBuf.ProtoMember(14, Name=@"gemFragment")]
        public global::System.Collections.Generic.List<view.PBViewGemFragment> gemFragment { get; set; } = new global::System.Collections.Generic.List<view.PBViewGemFragment>();
        /// <summary>
        /// PBViewUser uses the singular gem, at tag 38.
        /// </summary>
        [global::ProtoBuf.ProtoMember(15, Name=@"gems")]
        public global::System.Collections.Generic.List<view.PBViewGem> gems { get; set; } = new global::System.Collections.Generic.List<view.PBViewGem>();
        /// <summary>
        /// Same PBViewSkill element type as PBViewUser.heroSkill, which sits at tag 68 rather than
        /// 16.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16, Name=@"heroSkill")]
        public global::System.Collections.Generic.List<view.PBViewSkill> heroSkill { get; set; } = new global::System.Collections.Generic.List<view.PBViewSkill>();
        [global::ProtoBuf.ProtoMember(17, Name=@"heroes")]
        public global::System.Collections.Generic.List<view.PBViewHero> heroes { get; set; } = new global::System.Collections.Generic.List<view.PBViewHero>();
        [global::ProtoBuf.ProtoMember(18, Name=@"items")]
        public global::System.Collections.Generic.List<view.PBViewItem> items { get; set; } = new global::System.Collections.Generic.List<view.PBViewItem>();
        /// <summary>
        /// PBViewUser's list of the same type is mistyInviteRecords, at tag 82.
        /// </summary>
        [global::ProtoBuf.ProtoMember(19, Name=@"mistyInvite")]
        public global::System.Collections.Generic.List<view.PBViewMistyInviteRecord> mistyInvite { get; set; } = new global::System.Collections.Generic.List<view.PBViewMistyInviteRecord>();
        [global::ProtoBuf.ProtoMember(20, Name=@"scrolls")]
        public global::System.Collections.Generic.List<view.PBViewHeroArtifact> scrolls { get; set; } = new global::System.Collections.Generic.List<view.PBViewHeroArtifact>();
        /// <summary>
        /// Elements are the nested PBViewArmy.PBViewArmySoldierLevel, not the top-level
        /// PBViewSoldierLevel contract; PBViewUser has no list of this type.
        /// </summary>
        [global::ProtoBuf.ProtoMember(21, Name=@"soldierLevel")]
        public global::System.Collections.Generic.List<view.PBViewArmy.PBViewArmySoldierLevel> soldierLevel { get; set; } = new global::System.Collections.Generic.List<view.PBViewArmy.PBViewArmySoldierLevel>();
        [global::ProtoBuf.ProtoMember(22, Name=@"soulFragments")]
        public global::System.Collections.Generic.List<view.PBViewSoulFragment> soulFragments { get; set; } = new global::System.Collections.Generic.List<view.PBViewSoulFragment>();
        /// <summary>
        /// PBViewUserTask entries, the same type PBViewUser keeps in tasks at tag 102.
        /// </summary>
        [global::ProtoBuf.ProtoMember(23, Name=@"tasks")]
        public global::System.Collections.Generic.List<view.PBViewUserTask> tasks { get; set; } = new global::System.Collections.Generic.List<view.PBViewUserTask>();
        /// <summary>
        /// Matches PBViewUser.newerTasks, at tag 90 there, in element type.
        /// </summary>
        [global::ProtoBuf.ProtoMember(24, Name=@"updateNewerTask")]
        public global::System.Collections.Generic.List<view.PBViewUserNewerTask> updateNewerTask { get; set; } = new global::System.Collections.Generic.List<view.PBViewUserNewerTask>();

        /// <summary>
        /// Holds fields with tags outside 1 to 24; protobuf-net creates it only when needed.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
