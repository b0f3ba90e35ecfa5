/*
 * Carries skill settings for one gid as a protobuf-net message: a skill0 id and level, plus
 * passiveSkill and skillinfo as repeated int lists.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace config
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBHeroSkillConf")]
    public partial class PBHeroSkillConf : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name=@"gid")]
        public int gid { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name=@"passiveSkill")]
        public global::System.Collections.Generic.List<int> passiveSkill { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(3, Name=@"skill0")]
        public int skill0 { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name=@"skill0Lv")]
        public int skill0Lv { get; set; }
        /// <summary>
        /// skillinfo is a flat int list; nothing here imposes a structure or length on its entries,
        /// so any grouping is up to the code that reads it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name=@"skillinfo")]
        public global::System.Collections.Generic.List<int> skillinfo { get; set; } = new global::System.Collections.Generic.List<int>();

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
