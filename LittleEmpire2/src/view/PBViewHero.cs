/*
 * Protobuf contract for one hero: long ids for armet, cloth, decorations, weapon, artifact and the
 * hero itself, int gids for hero, artifact and formation, level, experience and mastery values,
 * four skill gid and level pairs, state codes and formation placement. All 31 members are plain
 * values with no presence tracking, so 0 and unset look the same.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace view
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBViewHero")]
    public partial class PBViewHero : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Tags run 1 to 31 in alphabetical order of member names; the tag identifies a field in
        /// encoded data, so renumbering breaks existing data and a new member needs the next unused
        /// number.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"armetId")]
        public long armetId { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name=@"artifactGid")]
        public int artifactGid { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name=@"artifactId")]
        public long artifactId { get; set; }
        /// <summary>
        /// battleState and heroState are bare ints; their valid codes are not defined in this
        /// contract.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name=@"battleState")]
        public int battleState { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name=@"clothId")]
        public long clothId { get; set; }
        [global::ProtoBuf.ProtoMember(6, Name=@"decorationLeftId")]
        public long decorationLeftId { get; set; }
        [global::ProtoBuf.ProtoMember(7, Name=@"decorationRightId")]
        public long decorationRightId { get; set; }
        [global::ProtoBuf.ProtoMember(8, Name=@"formationGid")]
        public int formationGid { get; set; }
        [global::ProtoBuf.ProtoMember(9, Name=@"gid")]
        public int gid { get; set; }
        [global::ProtoBuf.ProtoMember(10, Name=@"heroState")]
        public int heroState { get; set; }
        /// <summary>
        /// id is long, like the item ids around it, while userId at tag 29 is int, unlike the long
        /// userId in PBViewForwardBattleOpponent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, Name=@"id")]
        public long id { get; set; }
        [global::ProtoBuf.ProtoMember(12, Name=@"isInFormation")]
        public bool isInFormation { get; set; }
        [global::ProtoBuf.ProtoMember(13, Name=@"level")]
        public int level { get; set; }
        [global::ProtoBuf.ProtoMember(14, Name=@"masteryLevel")]
        public int masteryLevel { get; set; }
        /// <summary>
        /// masteryXp and xp are separate counters at tags 15 and 31.
        /// </summary>
        [global::ProtoBuf.ProtoMember(15, Name=@"masteryXp")]
        public int masteryXp { get; set; }
        [global::ProtoBuf.ProtoMember(16, Name=@"pos")]
        public int pos { get; set; }
        /// <summary>
        /// Skills 1 to 4 each take a gid tag followed by a level tag, 17 through 24; skill1Gid at
        /// 17 pairs with skill1Level at 18.
        /// </summary>
        [global::ProtoBuf.ProtoMember(17, Name=@"skill1Gid")]
        public int skill1Gid { get; set; }
        [global::ProtoBuf.ProtoMember(18, Name=@"skill1Level")]
        public int skill1Level { get; set; }
        [global::ProtoBuf.ProtoMember(19, Name=@"skill2Gid")]
        public int skill2Gid { get; set; }
        [global::ProtoBuf.ProtoMember(20, Name=@"skill2Level")]
        public int skill2Level { get; set; }
        [global::ProtoBuf.ProtoMember(21, Name=@"skill3Gid")]
        public int skill3Gid { get; set; }
        [global::ProtoBuf.ProtoMember(22, Name=@"skill3Level")]
        public int skill3Level { get; set; }
        [global::ProtoBuf.ProtoMember(23, Name=@"skill4Gid")]
        public int skill4Gid { get; set; }
        [global::ProtoBuf.ProtoMember(24, Name=@"skill4Level")]
        public int skill4Level { get; set; }
        [global::ProtoBuf.ProtoMember(25, Name=@"skillPoint")]
        public int skillPoint { get; set; }
        [global::ProtoBuf.ProtoMember(26, Name=@"soldierLevel")]
        public int soldierLevel { get; set; }
        [global::ProtoBuf.ProtoMember(27, Name=@"star")]
        public int star { get; set; }
        [global::ProtoBuf.ProtoMember(28, Name=@"upgrade")]
        public int upgrade { get; set; }
        [global::ProtoBuf.ProtoMember(29, Name=@"userId")]
        public int userId { get; set; }
        [global::ProtoBuf.ProtoMember(30, Name=@"weaponId")]
        public long weaponId { get; set; }
        [global::ProtoBuf.ProtoMember(31, Name=@"xp")]
        public int xp { get; set; }

        /// <summary>
        /// Undeclared fields read for a hero are held here and written back with it.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
