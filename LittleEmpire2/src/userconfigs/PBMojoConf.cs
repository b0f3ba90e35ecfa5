/*
 * Holds the ordered list of PBMojoPriceConf entries. The list starts empty on a new object.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace userconfigs
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMojoConf")]
    public partial class PBMojoConf : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The list keeps entries in the order read and allows duplicates, so any lookup, for
        /// example by gid, has to pick among matches.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"prices")]
        public global::System.Collections.Generic.List<userconfigs.PBMojoPriceConf> prices { get; set; } = new global::System.Collections.Generic.List<userconfigs.PBMojoPriceConf>();

        /// <summary>
        /// Store for undeclared fields, created on request.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
