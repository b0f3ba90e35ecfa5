#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace view
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBViewUserSimple")]
    public partial class PBViewUserSimple : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name=@"address")]
        public int address { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name=@"allianceName")]
        public string allianceName { get; set; } = "";
        [global::ProtoBuf.ProtoMember(3, Name=@"destiny")]
        public int destiny { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name=@"forwardBattleIcon")]
        public string forwardBattleIcon { get; set; } = "";
        [global::ProtoBuf.ProtoMember(5, Name=@"icon")]
        public int icon { get { return _icon ?? default(int); } set { _icon = value; } }
        private int? _icon;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool iconSpecified { get { return _icon != null; } set { if (value == (_icon == null)) _icon = value ? this.icon : (int?)null; } }
        [global::ProtoBuf.ProtoMember(6, Name=@"id")]
        public long id { get { return _id ?? default(long); } set { _id = value; } }
        private long? _id;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool idSpecified { get { return _id != null; } set { if (value == (_id == null)) _id = value ? this.id : (long?)null; } }
        [global::ProtoBuf.ProtoMember(7, Name=@"isActive")]
        public bool isActive { get; set; }
        [global::ProtoBuf.ProtoMember(8, Name=@"level")]
        public int level { get { return _level ?? default(int); } set { _level = value; } }
        private int? _level;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool levelSpecified { get { return _level != null; } set { if (value == (_level == null)) _level = value ? this.level : (int?)null; } }
        [global::ProtoBuf.ProtoMember(9, Name=@"name")]
        public string name { get { return _name ?? default(string); } set { _name = value; } }
        private string? _name;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool nameSpecified { get { return _name != null; } set { if (value == (_name == null)) _name = value ? this.name : (string?)null; } }
        [global::ProtoBuf.ProtoMember(10, Name=@"reg_finished")]
        public bool reg_finished { get; set; }
        [global::ProtoBuf.ProtoMember(11, Name=@"sex")]
        public int sex { get; set; }
        [global::ProtoBuf.ProtoMember(12, Name=@"vipLevel")]
        public int vipLevel { get; set; }
        [global::ProtoBuf.ProtoMember(13, Name=@"xp")]
        public float xp { get; set; }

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
