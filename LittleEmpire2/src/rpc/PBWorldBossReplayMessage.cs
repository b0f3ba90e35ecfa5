#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace rpc
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBWorldBossReplayMessage")]
    public partial class PBWorldBossReplayMessage : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Field numbers, not names, identify these members in encoded data, so renumbering them
        /// would break reading of messages encoded earlier.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"commonRequest")]
        public rpc.PBCommonRequest commonRequest { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name=@"commonResponse")]
        public rpc.PBCommonResponse commonResponse { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name=@"request")]
        public rpc.PBWorldBossReplayMessage.PBRequest request { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name=@"response")]
        public rpc.PBWorldBossReplayMessage.PBResponse response { get; set; }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBRequest")]
        public partial class PBRequest : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// A plain int with no initializer, so a new request holds 0 until it is set.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, Name=@"gid")]
            public int gid { get; set; }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBResponse")]
        public partial class PBResponse : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// bossGid, dps, queueSize, score, summary and totalDps are ints without initializers,
            /// so each reads 0 in a new response until assigned.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, Name=@"bossGid")]
            public int bossGid { get; set; }
            [global::ProtoBuf.ProtoMember(2, Name=@"dps")]
            public int dps { get; set; }
            /// <summary>
            /// Defaults to false in a new response.
            /// </summary>
            [global::ProtoBuf.ProtoMember(3, Name=@"isKilled")]
            public bool isKilled { get; set; }
            /// <summary>
            /// killer and playback are references with no initializer, so both are null until
            /// assigned.
            /// </summary>
            [global::ProtoBuf.ProtoMember(4, Name=@"killer")]
            public view.PBViewUserSimple killer { get; set; }
            [global::ProtoBuf.ProtoMember(5, Name=@"playback")]
            public VALRORIO.Data.PlaybackData playback { get; set; }
            [global::ProtoBuf.ProtoMember(6, Name=@"queueSize")]
            public int queueSize { get; set; }
            [global::ProtoBuf.ProtoMember(7, Name=@"score")]
            public int score { get; set; }
            [global::ProtoBuf.ProtoMember(8, Name=@"summary")]
            public int summary { get; set; }
            [global::ProtoBuf.ProtoMember(9, Name=@"totalDps")]
            public int totalDps { get; set; }
            /// <summary>
            /// The only double here; it starts at 0.0.
            /// </summary>
            [global::ProtoBuf.ProtoMember(10, Name=@"warTime")]
            public double warTime { get; set; }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// Null until Extensible.GetExtensionObject is called with createIfMissing true, which then
        /// allocates it.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
