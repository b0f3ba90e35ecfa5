/*
 * Describes one raid as a protobuf-net message: gid, belong, heroId, text ids for name,
 * description, open time and general text, a stamina cost, a type and the list of its
 * PBRaidLevelConf levels. The nested PBRaidType enum names one value, and the int type field can
 * be compared with it after a cast.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace config
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBRaidConf")]
    public partial class PBRaidConf : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name=@"belong")]
        public int belong { get; set; }
        /// <summary>
        /// The four text ids are strings that start as "", so they read as empty rather than null
        /// when not sent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"descriptionId")]
        public string descriptionId { get; set; } = "";
        [global::ProtoBuf.ProtoMember(3, Name=@"gid")]
        public int gid { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name=@"heroId")]
        public int heroId { get; set; }
        /// <summary>
        /// Starts empty and keeps levels in wire order; finding a level by gid or number means
        /// scanning the list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name=@"levelConfs")]
        public global::System.Collections.Generic.List<config.PBRaidLevelConf> levelConfs { get; set; } = new global::System.Collections.Generic.List<config.PBRaidLevelConf>();
        [global::ProtoBuf.ProtoMember(6, Name=@"nameId")]
        public string nameId { get; set; } = "";
        [global::ProtoBuf.ProtoMember(7, Name=@"openTimeTextId")]
        public string openTimeTextId { get; set; } = "";
        [global::ProtoBuf.ProtoMember(8, Name=@"staminaCost")]
        public int staminaCost { get; set; }
        [global::ProtoBuf.ProtoMember(9, Name=@"textId")]
        public string textId { get; set; } = "";
        /// <summary>
        /// type is a plain int, not PBRaidType, so it can carry values the enum does not name, and
        /// it reads 0 when absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, Name=@"type")]
        public int type { get; set; }

        [global::ProtoBuf.ProtoContract(Name=@"PBRaidType")]
        public enum PBRaidType
        {
            /// <summary>
            /// Fixed at wire value 3; renumbering it would misread stored raid types.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"kRaidPalace", Value=3)] kRaidPalace = 3,
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
