/*
 * Protobuf contract for one user task: ids, status, completion time and a list of nested
 * PBViewUserTaskFinishData progress entries.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace view
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBViewUserTask")]
    public partial class PBViewUserTask : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name=@"completeTime")]
        public int completeTime { get; set; }
        /// <summary>
        /// finishDatas starts as an empty list, so a new task can be iterated or added to without a
        /// null check. Each entry is a separate PBViewUserTaskFinishData message.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"finishDatas")]
        public global::System.Collections.Generic.List<view.PBViewUserTaskFinishData> finishDatas { get; set; } = new global::System.Collections.Generic.List<view.PBViewUserTaskFinishData>();
        [global::ProtoBuf.ProtoMember(3, Name=@"status")]
        public int status { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name=@"taskGid")]
        public int taskGid { get; set; }
        /// <summary>
        /// taskId is a 64-bit long while taskGid is an int. They are separate values on tags 5 and
        /// 4.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name=@"taskId")]
        public long taskId { get; set; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
