#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace view
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBViewAlliance")]
    public partial class PBViewAlliance : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name=@"allianceSimple")]
        public view.PBViewAllianceSimple allianceSimple { get; set; }

        [global::ProtoBuf.ProtoContract(Name=@"PBAllianceTitle")]
        public enum PBAllianceTitle
        {
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
