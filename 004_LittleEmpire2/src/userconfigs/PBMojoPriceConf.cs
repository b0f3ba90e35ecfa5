#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace userconfigs
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMojoPriceConf")]
    public partial class PBMojoPriceConf : global::ProtoBuf.IExtensible
    {

        [global::ProtoBuf.ProtoContract(Name=@"PBCurrencyCode")]
        public enum PBCurrencyCode
        {
        }

        [global::ProtoBuf.ProtoContract(Name=@"PBPayMethod")]
        public enum PBPayMethod
        {
        }

        [global::ProtoBuf.ProtoContract(Name=@"PBPaySubmethod")]
        public enum PBPaySubmethod
        {
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
