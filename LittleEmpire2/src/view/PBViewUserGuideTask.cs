/*
 * Protobuf contract for a guide task keyed by taskGid, with a finish count and an isComplete flag,
 * plus the extension store. isComplete is stored as a separate field, not derived from
 * finishCount, so the two can disagree.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace view
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBViewUserGuideTask")]
    public partial class PBViewUserGuideTask : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name=@"finishCount")]
        public int finishCount { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name=@"isComplete")]
        public bool isComplete { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name=@"taskGid")]
        public int taskGid { get; set; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
