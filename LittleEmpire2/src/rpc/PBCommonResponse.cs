/*
 * Declares PBCommonResponse, the shared response header carried as commonResponse by each
 * envelope. It holds error and success values, server addresses, raw config byte arrays, lists of
 * notifications, mail ids and configs, and view objects. Several scalars keep a nullable backing
 * field plus a Specified property, so whether the peer sent them survives decoding. List fields
 * start as empty lists, while message and byte-array fields stay null when absent. IExtensible
 * keeps any undeclared fields, and partial lets other declarations add members.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace rpc
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBCommonResponse")]
    public partial class PBCommonResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Starts as an empty list, so decoded items are added to it and readers can iterate
        /// without a null check unless null is assigned later.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"activityConfs")]
        public global::System.Collections.Generic.List<userconfigs.PBActivityConf> activityConfs { get; set; } = new global::System.Collections.Generic.List<userconfigs.PBActivityConf>();
        /// <summary>
        /// Presence pattern worked through: when untouched, _bossOpenTime is null, bossOpenTime
        /// reads 0 and bossOpenTimeSpecified is false. Assigning bossOpenTime = 0 stores 0 and
        /// makes Specified true, so an explicit 0 is distinguishable from absence.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"bossOpenTime")]
        public int bossOpenTime { get { return _bossOpenTime ?? default(int); } set { _bossOpenTime = value; } }
        private int? _bossOpenTime;
        /// <summary>
        /// The setter acts only when the requested state differs from the current one. True on an
        /// unset field stores the getter's default, 0. False clears the backing field back to null.
        /// Repeating the current state changes nothing.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        public bool bossOpenTimeSpecified { get { return _bossOpenTime != null; } set { if (value == (_bossOpenTime == null)) _bossOpenTime = value ? this.bossOpenTime : (int?)null; } }
        /// <summary>
        /// When unset, chatServer reads as empty text while chatServerSpecified stays false. The
        /// flag, not the text, tells whether a value arrived.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"chatServer")]
        public string chatServer { get { return _chatServer ?? ""; } set { _chatServer = value; } }
        private string _chatServer;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool chatServerSpecified { get { return _chatServer != null; } set { if (value == (_chatServer == null)) _chatServer = value ? this.chatServer : (string)null; } }
        /// <summary>
        /// city, create, delete, update and the other message-typed fields have no initializer and
        /// are null when absent, so callers must check before dereferencing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name=@"city")]
        public view.PBViewUser city { get; set; }
        /// <summary>
        /// conf and stringExtraConf are byte arrays without a presence flag, so they are simply
        /// null when not sent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name=@"conf")]
        public byte[] conf { get; set; }
        [global::ProtoBuf.ProtoMember(6, Name=@"create")]
        public view.PBViewCreate create { get; set; }
        [global::ProtoBuf.ProtoMember(7, Name=@"delete")]
        public view.PBViewDelete delete { get; set; }
        /// <summary>
        /// error and success are plain values, so a missing field decodes as 0 or false, the same
        /// as one sent explicitly.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, Name=@"error")]
        public int error { get; set; }
        /// <summary>
        /// Uses the same nullable-plus-Specified pattern as bossOpenTime. Check
        /// evalutaionConditionTypeSpecified before treating 0 as meaningful.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, Name=@"evalutaionConditionType")]
        public int evalutaionConditionType { get { return _evalutaionConditionType ?? default(int); } set { _evalutaionConditionType = value; } }
        private int? _evalutaionConditionType;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool evalutaionConditionTypeSpecified { get { return _evalutaionConditionType != null; } set { if (value == (_evalutaionConditionType == null)) _evalutaionConditionType = value ? this.evalutaionConditionType : (int?)null; } }
        [global::ProtoBuf.ProtoMember(10, Name=@"globalNotifications")]
        public global::System.Collections.Generic.List<view.PBViewGlobalNotification> globalNotifications { get; set; } = new global::System.Collections.Generic.List<view.PBViewGlobalNotification>();
        /// <summary>
        /// Unlike the has* flags around it, hasActConf and hasMysterSummon are plain bools and
        /// carry no presence information.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, Name=@"hasActConf")]
        public bool hasActConf { get; set; }
        /// <summary>
        /// hasActivationCode, hasMailId and hasMojoConf each read false when unset, and their
        /// Specified properties separate that from an explicit false.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12, Name=@"hasActivationCode")]
        public bool hasActivationCode { get { return _hasActivationCode ?? default(bool); } set { _hasActivationCode = value; } }
        private bool? _hasActivationCode;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool hasActivationCodeSpecified { get { return _hasActivationCode != null; } set { if (value == (_hasActivationCode == null)) _hasActivationCode = value ? this.hasActivationCode : (bool?)null; } }
        [global::ProtoBuf.ProtoMember(13, Name=@"hasMailId")]
        public bool hasMailId { get { return _hasMailId ?? default(bool); } set { _hasMailId = value; } }
        private bool? _hasMailId;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool hasMailIdSpecified { get { return _hasMailId != null; } set { if (value == (_hasMailId == null)) _hasMailId = value ? this.hasMailId : (bool?)null; } }
        [global::ProtoBuf.ProtoMember(14, Name=@"hasMojoConf")]
        public bool hasMojoConf { get { return _hasMojoConf ?? default(bool); } set { _hasMojoConf = value; } }
        private bool? _hasMojoConf;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool hasMojoConfSpecified { get { return _hasMojoConf != null; } set { if (value == (_hasMojoConf == null)) _hasMojoConf = value ? this.hasMojoConf : (bool?)null; } }
        [global::ProtoBuf.ProtoMember(15, Name=@"hasMysterSummon")]
        public bool hasMysterSummon { get; set; }
        /// <summary>
        /// Repeated longs, empty by default like the other lists.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16, Name=@"mailIds")]
        public global::System.Collections.Generic.List<long> mailIds { get; set; } = new global::System.Collections.Generic.List<long>();
        [global::ProtoBuf.ProtoMember(17, Name=@"mojoConfs")]
        public global::System.Collections.Generic.List<userconfigs.PBMojoConf> mojoConfs { get; set; } = new global::System.Collections.Generic.List<userconfigs.PBMojoConf>();
        [global::ProtoBuf.ProtoMember(18, Name=@"mysterySummon")]
        public userconfigs.PBMysterySummonConf mysterySummon { get; set; }
        [global::ProtoBuf.ProtoMember(19, Name=@"notifications")]
        public global::System.Collections.Generic.List<view.PBViewNotification> notifications { get; set; } = new global::System.Collections.Generic.List<view.PBViewNotification>();
        /// <summary>
        /// An unset offset reads 0, which matches a real zero offset, so offsetInMinuteSpecified
        /// decides which case applies.
        /// </summary>
        [global::ProtoBuf.ProtoMember(20, Name=@"offsetInMinute")]
        public int offsetInMinute { get { return _offsetInMinute ?? default(int); } set { _offsetInMinute = value; } }
        private int? _offsetInMinute;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool offsetInMinuteSpecified { get { return _offsetInMinute != null; } set { if (value == (_offsetInMinute == null)) _offsetInMinute = value ? this.offsetInMinute : (int?)null; } }
        /// <summary>
        /// An unset server reads as empty text, and serverSpecified reports whether the backing
        /// string was actually assigned.
        /// </summary>
        [global::ProtoBuf.ProtoMember(21, Name=@"server")]
        public string server { get { return _server ?? ""; } set { _server = value; } }
        private string _server;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool serverSpecified { get { return _server != null; } set { if (value == (_server == null)) _server = value ? this.server : (string)null; } }
        [global::ProtoBuf.ProtoMember(22, Name=@"stringExtraConf")]
        public byte[] stringExtraConf { get; set; }
        [global::ProtoBuf.ProtoMember(23, Name=@"success")]
        public bool success { get; set; }
        [global::ProtoBuf.ProtoMember(24, Name=@"thirdPartyMojoConf")]
        public userconfigs.PBMojoConf thirdPartyMojoConf { get; set; }
        [global::ProtoBuf.ProtoMember(25, Name=@"update")]
        public view.PBViewUpdate update { get; set; }

        /// <summary>
        /// Extension store for fields outside this contract, created on demand when createIfMissing
        /// is true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
