/*
 * Protobuf-net record for one entry with a nested PBCondition, a reward list, strings and ints.
 * Unlike the list, condition has no initializer, so it stays null until the data supplies tag 1 or
 * code assigns it.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace config
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBGuideTaskConf")]
    public partial class PBGuideTaskConf : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Check for null before reading members of condition, since a record without tag 1 leaves
        /// it unset.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"condition")]
        public config.PBCondition condition { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name=@"gid")]
        public int gid { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name=@"icon")]
        public string icon { get; set; } = "";
        [global::ProtoBuf.ProtoMember(4, Name=@"nameId")]
        public string nameId { get; set; } = "";
        /// <summary>
        /// otherTaskLink and taskLink are separate ints under tags 5 and 8, and both read 0 when
        /// absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name=@"otherTaskLink")]
        public int otherTaskLink { get; set; }
        [global::ProtoBuf.ProtoMember(6, Name=@"rewards")]
        public global::System.Collections.Generic.List<config.PBConfReward> rewards { get; set; } = new global::System.Collections.Generic.List<config.PBConfReward>();
        [global::ProtoBuf.ProtoMember(7, Name=@"targetDescId")]
        public string targetDescId { get; set; } = "";
        [global::ProtoBuf.ProtoMember(8, Name=@"taskLink")]
        public int taskLink { get; set; }
        [global::ProtoBuf.ProtoMember(9, Name=@"unlockLevel")]
        public int unlockLevel { get; set; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
