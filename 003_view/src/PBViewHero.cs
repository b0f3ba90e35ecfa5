#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace view
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBViewHero")]
    public partial class PBViewHero : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name=@"GetHeroIndicatorFlag")]
        public int GetHeroIndicatorFlag { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name=@"GetName")]
        public string GetName { get; set; } = "";
        [global::ProtoBuf.ProtoMember(3, Name=@"GetNextLVXP")]
        public int GetNextLVXP { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name=@"GetSex")]
        public int GetSex { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name=@"GetXP")]
        public int GetXP { get; set; }
        [global::ProtoBuf.ProtoMember(6, Name=@"IsMainCharacter")]
        public int IsMainCharacter { get; set; }
        [global::ProtoBuf.ProtoMember(7, Name=@"armetId")]
        public long armetId { get; set; }
        [global::ProtoBuf.ProtoMember(8, Name=@"artifactGid")]
        public int artifactGid { get; set; }
        [global::ProtoBuf.ProtoMember(9, Name=@"artifactId")]
        public long artifactId { get; set; }
        [global::ProtoBuf.ProtoMember(10, Name=@"battleState")]
        public int battleState { get; set; }
        [global::ProtoBuf.ProtoMember(11, Name=@"clothId")]
        public long clothId { get; set; }
        [global::ProtoBuf.ProtoMember(12, Name=@"decorationLeftId")]
        public int decorationLeftId { get; set; }
        [global::ProtoBuf.ProtoMember(13, Name=@"decorationRightId")]
        public long decorationRightId { get; set; }
        [global::ProtoBuf.ProtoMember(14, Name=@"formationGid")]
        public int formationGid { get; set; }
        [global::ProtoBuf.ProtoMember(15, Name=@"gid")]
        public int gid { get; set; }
        [global::ProtoBuf.ProtoMember(16, Name=@"heroState")]
        public int heroState { get; set; }
        [global::ProtoBuf.ProtoMember(17, Name=@"id")]
        public long id { get; set; }
        [global::ProtoBuf.ProtoMember(18, Name=@"isInFormation")]
        public bool isInFormation { get; set; }
        [global::ProtoBuf.ProtoMember(19, Name=@"level")]
        public int level { get; set; }
        [global::ProtoBuf.ProtoMember(20, Name=@"masteryLevel")]
        public int masteryLevel { get; set; }
        [global::ProtoBuf.ProtoMember(21, Name=@"masteryXp")]
        public int masteryXp { get; set; }
        [global::ProtoBuf.ProtoMember(22, Name=@"pos")]
        public int pos { get; set; }
        [global::ProtoBuf.ProtoMember(23, Name=@"skill1Gid")]
        public int skill1Gid { get; set; }
        [global::ProtoBuf.ProtoMember(24, Name=@"skill1Level")]
        public int skill1Level { get; set; }
        [global::ProtoBuf.ProtoMember(25, Name=@"skill2Gid")]
        public int skill2Gid { get; set; }
        [global::ProtoBuf.ProtoMember(26, Name=@"skill2Level")]
        public int skill2Level { get; set; }
        [global::ProtoBuf.ProtoMember(27, Name=@"skill3Gid")]
        public int skill3Gid { get; set; }
        [global::ProtoBuf.ProtoMember(28, Name=@"skill3Level")]
        public int skill3Level { get; set; }
        [global::ProtoBuf.ProtoMember(29, Name=@"skill4Gid")]
        public int skill4Gid { get; set; }
        [global::ProtoBuf.ProtoMember(30, Name=@"skill4Level")]
        public int skill4Level { get; set; }
        [global::ProtoBuf.ProtoMember(31, Name=@"skillPoint")]
        public int skillPoint { get; set; }
        [global::ProtoBuf.ProtoMember(32, Name=@"soldierLevel")]
        public int soldierLevel { get; set; }
        [global::ProtoBuf.ProtoMember(33, Name=@"star")]
        public int star { get; set; }
        [global::ProtoBuf.ProtoMember(34, Name=@"upgrade")]
        public int upgrade { get; set; }
        [global::ProtoBuf.ProtoMember(35, Name=@"userId")]
        public int userId { get; set; }
        [global::ProtoBuf.ProtoMember(36, Name=@"weaponId")]
        public long weaponId { get; set; }
        [global::ProtoBuf.ProtoMember(37, Name=@"xp")]
        public int xp { get; set; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
