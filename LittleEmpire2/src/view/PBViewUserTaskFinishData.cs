/*
 * Protobuf contract for one progress entry in PBViewUserTask.finishDatas, pairing a conditionType
 * with its finishCount.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace view
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBViewUserTaskFinishData")]
    public partial class PBViewUserTaskFinishData : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Both are plain ints defaulting to 0, so an entry with no count and one with an explicit
        /// 0 look alike.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"conditionType")]
        public int conditionType { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name=@"finishCount")]
        public int finishCount { get; set; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
