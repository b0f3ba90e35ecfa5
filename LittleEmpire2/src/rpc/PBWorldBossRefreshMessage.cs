#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace rpc
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBWorldBossRefreshMessage")]
    public partial class PBWorldBossRefreshMessage : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Tag numbers, not property names, identify these members when encoded, so they must stay
        /// fixed.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"commonRequest")]
        public rpc.PBCommonRequest commonRequest { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name=@"commonResponse")]
        public rpc.PBCommonResponse commonResponse { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name=@"request")]
        public rpc.PBWorldBossRefreshMessage.PBRequest request { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name=@"response")]
        public rpc.PBWorldBossRefreshMessage.PBResponse response { get; set; }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBRequest")]
        public partial class PBRequest : global::ProtoBuf.IExtensible
        {

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBResponse")]
        public partial class PBResponse : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Both lists in this response start empty rather than null, so a new response can be
            /// appended to or iterated without a null check.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, Name=@"bossHp")]
            public global::System.Collections.Generic.List<int> bossHp { get; set; } = new global::System.Collections.Generic.List<int>();
            /// <summary>
            /// Defaults to an empty string rather than null, so string operations on a new response
            /// don't need a null guard.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, Name=@"bossKillerName")]
            public string bossKillerName { get; set; } = "";
            /// <summary>
            /// bossWarStatus, leftTime and level are plain ints, so each is 0 in a new response
            /// until it is set.
            /// </summary>
            [global::ProtoBuf.ProtoMember(3, Name=@"bossWarStatus")]
            public int bossWarStatus { get; set; }
            [global::ProtoBuf.ProtoMember(4, Name=@"leftTime")]
            public int leftTime { get; set; }
            [global::ProtoBuf.ProtoMember(5, Name=@"level")]
            public int level { get; set; }
            [global::ProtoBuf.ProtoMember(6, Name=@"rank")]
            public global::System.Collections.Generic.List<view.PBViewRankItem> rank { get; set; } = new global::System.Collections.Generic.List<view.PBViewRankItem>();

            /// <summary>
            /// Starts null; Extensible.GetExtensionObject creates it only when asked with
            /// createIfMissing true.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
