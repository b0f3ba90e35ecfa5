/*
 * Declares a protobuf-net message in the same four-slot layout: shared parts at tags 1 and 2, a
 * request body with buyCount, gid, level and an optional targetId at tag 3, and a field-less
 * response body at tag 4. The request is the only class here that tracks whether a field was set,
 * using a nullable backing field for targetId. Fields a class doesn't declare go to that class's
 * extension slot.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace rpc
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBItemBuyMessage")]
    public partial class PBItemBuyMessage : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name=@"commonRequest")]
        public rpc.PBCommonRequest commonRequest { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name=@"commonResponse")]
        public rpc.PBCommonResponse commonResponse { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name=@"request")]
        public rpc.PBItemBuyMessage.PBRequest request { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name=@"response")]
        public rpc.PBItemBuyMessage.PBResponse response { get; set; }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBRequest")]
        public partial class PBRequest : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// A plain int, so a count of 0 and a missing count look the same after a read.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, Name=@"buyCount")]
            public int buyCount { get; set; }
            [global::ProtoBuf.ProtoMember(2, Name=@"gid")]
            public int gid { get; set; }
            [global::ProtoBuf.ProtoMember(3, Name=@"level")]
            public int level { get; set; }
            /// <summary>
            /// Reads return 0 while unset; any assignment, including 0, marks the value as present.
            /// </summary>
            [global::ProtoBuf.ProtoMember(4, Name=@"targetId")]
            public long targetId { get { return _targetId ?? default(long); } set { _targetId = value; } }
            /// <summary>
            /// Null means targetId was never set, which is what lets an explicit 0 be told apart
            /// from absence.
            /// </summary>
            private long? _targetId;
            /// <summary>
            /// Follows protobuf-net's Specified convention for deciding whether targetId is
            /// present, while XmlIgnore keeps the flag out of XML output. Trace: setting true while
            /// null stores targetId's current value, 0; setting false while set clears it to null;
            /// setting the state it already has changes nothing.
            /// </summary>
            [global::System.Xml.Serialization.XmlIgnore]
            public bool targetIdSpecified { get { return _targetId != null; } set { if (value == (_targetId == null)) _targetId = value ? this.targetId : (long?)null; } }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBResponse")]
        public partial class PBResponse : global::ProtoBuf.IExtensible
        {

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// Kept apart from the nested slots, so unknown envelope fields don't mix with unknown body
        /// fields.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
