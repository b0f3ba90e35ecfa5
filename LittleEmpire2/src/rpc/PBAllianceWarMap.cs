#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace rpc
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBAllianceWarMap")]
    public partial class PBAllianceWarMap : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Tags 1 to 4 are the wire identity of these members; renumbering one stops older data
        /// from reading back into it. All four start null on a new envelope.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"commonRequest")]
        public rpc.PBCommonRequest commonRequest { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name=@"commonResponse")]
        public rpc.PBCommonResponse commonResponse { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name=@"request")]
        public rpc.PBAllianceWarMap.PBRequest request { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name=@"response")]
        public rpc.PBAllianceWarMap.PBResponse response { get; set; }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBRequest")]
        public partial class PBRequest : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// A plain long, so a request built without setting it carries 0.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, Name=@"warId")]
            public long warId { get; set; }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBResponse")]
        public partial class PBResponse : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// alliances and attackedEnemy start as empty lists on a new response, so they can be
            /// iterated without null checks.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, Name=@"alliances")]
            public global::System.Collections.Generic.List<view.PBAllianceWarStatus> alliances { get; set; } = new global::System.Collections.Generic.List<view.PBAllianceWarStatus>();
            [global::ProtoBuf.ProtoMember(2, Name=@"attackedEnemy")]
            public global::System.Collections.Generic.List<long> attackedEnemy { get; set; } = new global::System.Collections.Generic.List<long>();
            /// <summary>
            /// Declared long here, unlike the int endTime of PBAllianceWarFight.PBResponse.
            /// </summary>
            [global::ProtoBuf.ProtoMember(3, Name=@"endTime")]
            public long endTime { get; set; }
            /// <summary>
            /// Reads as 0 while _remainAttack is null; any assignment, 0 included, stores the value
            /// and so marks the field present.
            /// </summary>
            [global::ProtoBuf.ProtoMember(4, Name=@"remainAttack")]
            public int remainAttack { get { return _remainAttack ?? default(int); } set { _remainAttack = value; } }
            /// <summary>
            /// Null means remainAttack was never given. That is what lets an explicit 0 differ from
            /// absent, which the plain int and long members of this response cannot do.
            /// </summary>
            private int? _remainAttack;
            /// <summary>
            /// remainAttackSpecified is true exactly when _remainAttack holds a value; XmlIgnore
            /// keeps the flag itself out of XML output. Its setter acts only when the flag would
            /// flip: true on an unset field stores the getter's 0, false clears to null, and
            /// repeating the current state changes nothing. Example: after remainAttack = 7,
            /// setting the flag true leaves 7; setting it false makes the getter return 0 and the
            /// flag read false.
            /// </summary>
            [global::System.Xml.Serialization.XmlIgnore]
            public bool remainAttackSpecified { get { return _remainAttack != null; } set { if (value == (_remainAttack == null)) _remainAttack = value ? this.remainAttack : (int?)null; } }
            /// <summary>
            /// warId and warStatus are plain values without Specified flags, so 0 and never-set
            /// look the same.
            /// </summary>
            [global::ProtoBuf.ProtoMember(5, Name=@"warId")]
            public long warId { get; set; }
            [global::ProtoBuf.ProtoMember(6, Name=@"warStatus")]
            public int warStatus { get; set; }

            /// <summary>
            /// Holds protobuf-net's fields with unrecognised tags for this response; null until
            /// GetExtensionObject creates it.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// The envelope's own extension store, separate from those of PBRequest and PBResponse.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
