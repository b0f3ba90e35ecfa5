/*
 * Protobuf contract for an alliance view: a PBViewAllianceSimple summary, applicant and member
 * lists, flags and a nested PBAllianceTitle enum. hasApps and hasMembers use nullable backing
 * fields, so whether each was set is tracked apart from its value.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace view
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBViewAlliance")]
    public partial class PBViewAlliance : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name=@"allianceSimple")]
        public view.PBViewAllianceSimple allianceSimple { get; set; }
        /// <summary>
        /// Starts empty, like members, so it is non-null on a new object.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"applicant")]
        public global::System.Collections.Generic.List<view.PBViewUserSimple> applicant { get; set; } = new global::System.Collections.Generic.List<view.PBViewUserSimple>();
        /// <summary>
        /// Reads false while unset, and assigning any value, even false, marks it as set.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"hasApps")]
        public bool hasApps { get { return _hasApps ?? default(bool); } set { _hasApps = value; } }
        private bool? _hasApps;
        /// <summary>
        /// The setter acts only on a change: true on an unset field stores false, and false clears
        /// the field to null. For example, on a new object, setting Specified to true, then hasApps
        /// to true, then Specified to false leaves hasApps reading false.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        public bool hasAppsSpecified { get { return _hasApps != null; } set { if (value == (_hasApps == null)) _hasApps = value ? this.hasApps : (bool?)null; } }
        [global::ProtoBuf.ProtoMember(4, Name=@"hasMembers")]
        public bool hasMembers { get { return _hasMembers ?? default(bool); } set { _hasMembers = value; } }
        private bool? _hasMembers;
        /// <summary>
        /// Same pattern as hasAppsSpecified, applied to _hasMembers.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        public bool hasMembersSpecified { get { return _hasMembers != null; } set { if (value == (_hasMembers == null)) _hasMembers = value ? this.hasMembers : (bool?)null; } }
        [global::ProtoBuf.ProtoMember(5, Name=@"members")]
        public global::System.Collections.Generic.List<view.PBViewAllianceMember> members { get; set; } = new global::System.Collections.Generic.List<view.PBViewAllianceMember>();
        /// <summary>
        /// A plain bool with no Specified companion.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, Name=@"userHasAlliance")]
        public bool userHasAlliance { get; set; }

        /// <summary>
        /// Nested enum whose one member, PBAT_NORMAL, is 0.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"PBAllianceTitle")]
        public enum PBAllianceTitle
        {
            [global::ProtoBuf.ProtoEnum(Name=@"PBAT_NORMAL", Value=0)] PBAT_NORMAL = 0,
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
