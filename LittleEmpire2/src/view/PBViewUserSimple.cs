/*
 * Protobuf contract for a compact user profile with 21 numbered members. Thirteen of them store a
 * nullable backing field beside a Specified flag, so an explicit "", 0 or false can be told apart
 * from an absent value. The other eight are plain properties with defaults. The nested UserSex
 * enum is read and written by PBViewUserSimpleUserSexSerializer, and undeclared fields go to the
 * extension object.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace view
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBViewUserSimple")]
    public partial class PBViewUserSimple : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// address, allianceName and forwardBattleIcon are plain strings starting at "". Unlike
        /// email or name, they keep no record of whether they were set.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"address")]
        public string address { get; set; } = "";
        [global::ProtoBuf.ProtoMember(2, Name=@"allianceName")]
        public string allianceName { get; set; } = "";
        [global::ProtoBuf.ProtoMember(3, Name=@"destiny")]
        public int destiny { get; set; }
        /// <summary>
        /// email reads "" while _email is null. Assigning any string, even "", makes emailSpecified
        /// true. Assigning null clears it again, because the setter stores the value as given.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name=@"email")]
        public string email { get { return _email ?? ""; } set { _email = value; } }
        private string _email;
        /// <summary>
        /// Trace: on a new instance emailSpecified is false. Setting it true stores this.email,
        /// which is "", so the member is now present. Setting it false stores null. Setting it to
        /// the state it already has leaves _email untouched.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        public bool emailSpecified { get { return _email != null; } set { if (value == (_email == null)) _email = value ? this.email : (string)null; } }
        [global::ProtoBuf.ProtoMember(5, Name=@"forwardBattleIcon")]
        public string forwardBattleIcon { get; set; } = "";
        /// <summary>
        /// icon uses the same pattern as email, for an int: it returns 0 when unset, and setting
        /// iconSpecified true on an unset icon stores 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, Name=@"icon")]
        public int icon { get { return _icon ?? default(int); } set { _icon = value; } }
        private int? _icon;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool iconSpecified { get { return _icon != null; } set { if (value == (_icon == null)) _icon = value ? this.icon : (int?)null; } }
        /// <summary>
        /// id is 64-bit. idSpecified tells an id of 0 that was assigned apart from one never set.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, Name=@"id")]
        public long id { get { return _id ?? default(long); } set { _id = value; } }
        private long? _id;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool idSpecified { get { return _id != null; } set { if (value == (_id == null)) _id = value ? this.id : (long?)null; } }
        [global::ProtoBuf.ProtoMember(8, Name=@"isActive")]
        public bool isActive { get; set; }
        [global::ProtoBuf.ProtoMember(9, Name=@"isRobot")]
        public bool isRobot { get; set; }
        /// <summary>
        /// isSetName reads false when unset. Only isSetNameSpecified shows whether that false came
        /// from an assignment.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, Name=@"isSetName")]
        public bool isSetName { get { return _isSetName ?? default(bool); } set { _isSetName = value; } }
        private bool? _isSetName;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool isSetNameSpecified { get { return _isSetName != null; } set { if (value == (_isSetName == null)) _isSetName = value ? this.isSetName : (bool?)null; } }
        [global::ProtoBuf.ProtoMember(11, Name=@"level")]
        public int level { get { return _level ?? default(int); } set { _level = value; } }
        private int? _level;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool levelSpecified { get { return _level != null; } set { if (value == (_level == null)) _level = value ? this.level : (int?)null; } }
        [global::ProtoBuf.ProtoMember(12, Name=@"name")]
        public string name { get { return _name ?? ""; } set { _name = value; } }
        private string _name;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool nameSpecified { get { return _name != null; } set { if (value == (_name == null)) _name = value ? this.name : (string)null; } }
        [global::ProtoBuf.ProtoMember(13, Name=@"reg_finished")]
        public bool reg_finished { get { return _reg_finished ?? default(bool); } set { _reg_finished = value; } }
        private bool? _reg_finished;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool reg_finishedSpecified { get { return _reg_finished != null; } set { if (value == (_reg_finished == null)) _reg_finished = value ? this.reg_finished : (bool?)null; } }
        /// <summary>
        /// renameWaitTime is a nullable long that reads as 0 when unset. Check
        /// renameWaitTimeSpecified before treating 0 as a real value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(14, Name=@"renameWaitTime")]
        public long renameWaitTime { get { return _renameWaitTime ?? default(long); } set { _renameWaitTime = value; } }
        private long? _renameWaitTime;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool renameWaitTimeSpecified { get { return _renameWaitTime != null; } set { if (value == (_renameWaitTime == null)) _renameWaitTime = value ? this.renameWaitTime : (long?)null; } }
        /// <summary>
        /// serverId here is a string with its own Specified flag, unlike the int serverIdInt in
        /// PBViewUserServerInfo.
        /// </summary>
        [global::ProtoBuf.ProtoMember(15, Name=@"serverId")]
        public string serverId { get { return _serverId ?? ""; } set { _serverId = value; } }
        private string _serverId;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool serverIdSpecified { get { return _serverId != null; } set { if (value == (_serverId == null)) _serverId = value ? this.serverId : (string)null; } }
        /// <summary>
        /// sex is stored as an int, not as the nested UserSex enum. When unset it reads 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16, Name=@"sex")]
        public int sex { get { return _sex ?? default(int); } set { _sex = value; } }
        private int? _sex;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool sexSpecified { get { return _sex != null; } set { if (value == (_sex == null)) _sex = value ? this.sex : (int?)null; } }
        [global::ProtoBuf.ProtoMember(17, Name=@"sign")]
        public string sign { get { return _sign ?? ""; } set { _sign = value; } }
        private string _sign;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool signSpecified { get { return _sign != null; } set { if (value == (_sign == null)) _sign = value ? this.sign : (string)null; } }
        /// <summary>
        /// tutorial_finished is an int, not a bool, so it can hold more than two states. When unset
        /// it reads 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(18, Name=@"tutorial_finished")]
        public int tutorial_finished { get { return _tutorial_finished ?? default(int); } set { _tutorial_finished = value; } }
        private int? _tutorial_finished;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool tutorial_finishedSpecified { get { return _tutorial_finished != null; } set { if (value == (_tutorial_finished == null)) _tutorial_finished = value ? this.tutorial_finished : (int?)null; } }
        /// <summary>
        /// vip and vipLevel are independent: vip has a Specified flag, while vipLevel is a plain
        /// int defaulting to 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(19, Name=@"vip")]
        public bool vip { get { return _vip ?? default(bool); } set { _vip = value; } }
        private bool? _vip;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool vipSpecified { get { return _vip != null; } set { if (value == (_vip == null)) _vip = value ? this.vip : (bool?)null; } }
        [global::ProtoBuf.ProtoMember(20, Name=@"vipLevel")]
        public int vipLevel { get; set; }
        /// <summary>
        /// xp is a plain float on tag 21. Tags 1 to 21 are all taken, so a new member needs an
        /// unused number such as 22.
        /// </summary>
        [global::ProtoBuf.ProtoMember(21, Name=@"xp")]
        public float xp { get; set; }

        /// <summary>
        /// UserSex declares no named values, so any int read for it comes back as a bare number
        /// cast to the enum.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"UserSex")]
        public enum UserSex
        {
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
