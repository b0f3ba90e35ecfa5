/*
 * Holds altar state as a protobuf-net contract: two optional scalars, hasTechs and sacrificePoint,
 * plus a techs list of PBViewUserTech. The two scalars each keep a nullable backing field and a
 * Specified flag, so a missing value can be told apart from false or 0.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace view
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBViewUserAltar")]
    public partial class PBViewUserAltar : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name=@"hasTechs")]
        public bool hasTechs { get { return _hasTechs ?? default(bool); } set { _hasTechs = value; } }
        private bool? _hasTechs;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool hasTechsSpecified { get { return _hasTechs != null; } set { if (value == (_hasTechs == null)) _hasTechs = value ? this.hasTechs : (bool?)null; } }
        [global::ProtoBuf.ProtoMember(2, Name=@"sacrificePoint")]
        public int sacrificePoint { get { return _sacrificePoint ?? default(int); } set { _sacrificePoint = value; } }
        private int? _sacrificePoint;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool sacrificePointSpecified { get { return _sacrificePoint != null; } set { if (value == (_sacrificePoint == null)) _sacrificePoint = value ? this.sacrificePoint : (int?)null; } }
        [global::ProtoBuf.ProtoMember(3, Name=@"techs")]
        public global::System.Collections.Generic.List<view.PBViewUserTech> techs { get; set; } = new global::System.Collections.Generic.List<view.PBViewUserTech>();

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
