/*
 * Holds an id with the two int lists sfTransformCount and upSfCount as a protobuf-net message,
 * with an extension store for unknown tags.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace config
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBHeroSfConf")]
    public partial class PBHeroSfConf : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name=@"id")]
        public int id { get; set; }
        /// <summary>
        /// The two lists are separate repeated fields, and neither their lengths nor any index
        /// relation between them is enforced here.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"sfTransformCount")]
        public global::System.Collections.Generic.List<int> sfTransformCount { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(3, Name=@"upSfCount")]
        public global::System.Collections.Generic.List<int> upSfCount { get; set; } = new global::System.Collections.Generic.List<int>();

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
