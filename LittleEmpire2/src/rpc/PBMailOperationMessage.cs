#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace rpc
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMailOperationMessage")]
    public partial class PBMailOperationMessage : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Tag numbers, not property names, identify fields on the wire, so renumbering tags 1 to 4
        /// breaks compatibility with the other side. As a length-delimited message, tag 1 is keyed
        /// by byte (1 &lt;&lt; 3) | 2 = 10.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"commonRequest")]
        public rpc.PBCommonRequest commonRequest { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name=@"commonResponse")]
        public rpc.PBCommonResponse commonResponse { get; set; }
        /// <summary>
        /// Nested request body at tag 3, with key byte (3 &lt;&lt; 3) | 2 = 26.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"request")]
        public rpc.PBMailOperationMessage.PBRequest request { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name=@"response")]
        public rpc.PBMailOperationMessage.PBResponse response { get; set; }

        /// <summary>
        /// Each member's wire value equals its Value, so DOWNLOAD travels as varint 3. A new
        /// PBRequest has type ADD_FAVORITE because an enum field defaults to 0.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"Operation")]
        public enum Operation
        {
            [global::ProtoBuf.ProtoEnum(Name=@"ADD_FAVORITE", Value=0)] ADD_FAVORITE = 0,
            [global::ProtoBuf.ProtoEnum(Name=@"DEL_FAVORITE", Value=1)] DEL_FAVORITE = 1,
            [global::ProtoBuf.ProtoEnum(Name=@"DELETE", Value=2)] DELETE = 2,
            [global::ProtoBuf.ProtoEnum(Name=@"DOWNLOAD", Value=3)] DOWNLOAD = 3,
            [global::ProtoBuf.ProtoEnum(Name=@"GET_PROPERTY", Value=4)] GET_PROPERTY = 4,
            [global::ProtoBuf.ProtoEnum(Name=@"MARK_READ", Value=5)] MARK_READ = 5,
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBRequest")]
        public partial class PBRequest : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Initialised to an empty list so callers can Add ids without a null check; an empty
            /// list writes no ids at all.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, Name=@"ids")]
            public global::System.Collections.Generic.List<long> ids { get; set; } = new global::System.Collections.Generic.List<long>();
            [global::ProtoBuf.ProtoMember(2, Name=@"type")]
            public rpc.PBMailOperationMessage.Operation type { get; set; }

            /// <summary>
            /// Holds fields the reader did not recognise. GetExtensionObject creates the store on
            /// demand only when createIfMissing is true.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBResponse")]
        public partial class PBResponse : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// One entry per mail returned; it starts empty, never null, after construction.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, Name=@"mail")]
            public global::System.Collections.Generic.List<view.PBViewMailTransferContent> mail { get; set; } = new global::System.Collections.Generic.List<view.PBViewMailTransferContent>();

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// Extension store for the outer envelope, kept separate from the nested bodies' own
        /// stores.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
