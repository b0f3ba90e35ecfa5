/*
 * Plain protobuf-net record of two strings and three ints under tags 1 to 5, with no logic beyond
 * storing the properties.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace config
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBFormationFragmentConf")]
    public partial class PBFormationFragmentConf : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name=@"descId")]
        public string descId { get; set; } = "";
        [global::ProtoBuf.ProtoMember(2, Name=@"gid")]
        public int gid { get; set; }
        /// <summary>
        /// Int under tag 3. As with the other ints here, a missing value reads back as 0, which
        /// cannot be told apart from an explicit 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"mergeFormationGid")]
        public int mergeFormationGid { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name=@"nameId")]
        public string nameId { get; set; } = "";
        [global::ProtoBuf.ProtoMember(5, Name=@"needNum")]
        public int needNum { get; set; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
