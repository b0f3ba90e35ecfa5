/*
 * Protobuf-net record of seven fields, mostly strings, plus a nested enum PBGuideType that
 * declares no members. The guideType property is a plain int rather than that enum, so its values
 * pass through without any enum mapping.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace config
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBGuideConf")]
    public partial class PBGuideConf : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name=@"detailContent")]
        public string detailContent { get; set; } = "";
        [global::ProtoBuf.ProtoMember(2, Name=@"gid")]
        public int gid { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name=@"guideType")]
        public int guideType { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name=@"icon")]
        public string icon { get; set; } = "";
        [global::ProtoBuf.ProtoMember(5, Name=@"iconName")]
        public string iconName { get; set; } = "";
        [global::ProtoBuf.ProtoMember(6, Name=@"loginDetailContent")]
        public string loginDetailContent { get; set; } = "";
        [global::ProtoBuf.ProtoMember(7, Name=@"popText")]
        public string popText { get; set; } = "";

        /// <summary>
        /// Declares no named values, and no property of this class is typed with it.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"PBGuideType")]
        public enum PBGuideType
        {
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
