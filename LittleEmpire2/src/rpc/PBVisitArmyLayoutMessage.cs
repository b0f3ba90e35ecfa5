/*
 * Declares the protobuf contract for an exchange whose request names a user by a 64-bit id plus a
 * boolean flag. The response returns two integer lists, a name and three integer values. The outer
 * message wraps shared request and response headers plus both bodies at tags 1 to 4. All three
 * classes implement IExtensible, so protobuf-net can keep fields that match no member.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace rpc
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBVisitArmyLayoutMessage")]
    public partial class PBVisitArmyLayoutMessage : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Left null until set; none of the four header and body references has an initializer.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"commonRequest")]
        public rpc.PBCommonRequest commonRequest { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name=@"commonResponse")]
        public rpc.PBCommonResponse commonResponse { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name=@"request")]
        public rpc.PBVisitArmyLayoutMessage.PBRequest request { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name=@"response")]
        public rpc.PBVisitArmyLayoutMessage.PBResponse response { get; set; }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBRequest")]
        public partial class PBRequest : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Defaults to false until set or read.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, Name=@"ispvp")]
            public bool ispvp { get; set; }
            [global::ProtoBuf.ProtoMember(2, Name=@"userId")]
            public long userId { get; set; }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBResponse")]
        public partial class PBResponse : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Both lists start empty rather than null, so appending after construction needs no
            /// null check.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, Name=@"armyData")]
            public global::System.Collections.Generic.List<int> armyData { get; set; } = new global::System.Collections.Generic.List<int>();
            [global::ProtoBuf.ProtoMember(2, Name=@"destinyLevel")]
            public int destinyLevel { get; set; }
            /// <summary>
            /// Initialised to an empty string, so a new response never holds null.
            /// </summary>
            [global::ProtoBuf.ProtoMember(3, Name=@"name")]
            public string name { get; set; } = "";
            [global::ProtoBuf.ProtoMember(4, Name=@"powerList")]
            public global::System.Collections.Generic.List<int> powerList { get; set; } = new global::System.Collections.Generic.List<int>();
            [global::ProtoBuf.ProtoMember(5, Name=@"sex")]
            public int sex { get; set; }
            [global::ProtoBuf.ProtoMember(6, Name=@"version")]
            public int version { get; set; }

            /// <summary>
            /// Holds fields protobuf-net reads but cannot map to a member, so tags not listed above
            /// are kept rather than lost.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            /// <summary>
            /// Creates the store lazily: only a call with createIfMissing set to true allocates it,
            /// and otherwise null may be returned.
            /// </summary>
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
