/*
 * Wraps a single repeated int field as a protobuf-net message; PBNewWarriorConf keeps a list of
 * these in powerGoldList, which gives one int list per entry.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace config
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBPowerGoldListConf")]
    public partial class PBPowerGoldListConf : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Starts empty, and each value read is appended in wire order; an entry that sent no
        /// values keeps an empty list, not null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"powerGold")]
        public global::System.Collections.Generic.List<int> powerGold { get; set; } = new global::System.Collections.Generic.List<int>();

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
