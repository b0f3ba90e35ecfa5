/*
 * Holds six repeated integer lists, quality1NeedExp through quality6NeedExp, as fields 1 to 6 of a
 * protobuf-net message. Each list starts empty, and decoding appends elements in the order they
 * appear on the wire, so element positions are kept.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace config
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBArtifactExpConf")]
    public partial class PBArtifactExpConf : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Without IsPacked, each element is written with its own field key, so a list of three
        /// small values costs three key bytes plus three varints.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"quality1NeedExp")]
        public global::System.Collections.Generic.List<int> quality1NeedExp { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(2, Name=@"quality2NeedExp")]
        public global::System.Collections.Generic.List<int> quality2NeedExp { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(3, Name=@"quality3NeedExp")]
        public global::System.Collections.Generic.List<int> quality3NeedExp { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(4, Name=@"quality4NeedExp")]
        public global::System.Collections.Generic.List<int> quality4NeedExp { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(5, Name=@"quality5NeedExp")]
        public global::System.Collections.Generic.List<int> quality5NeedExp { get; set; } = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// The lists are independent: one may be longer than another, and an empty list writes
        /// nothing at all.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, Name=@"quality6NeedExp")]
        public global::System.Collections.Generic.List<int> quality6NeedExp { get; set; } = new global::System.Collections.Generic.List<int>();

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
