/*
 * Holds an int gold, a repeated int list materials and two more ints as fields 1 to 4 of a
 * protobuf-net message. PBArtifactConf carries a list of these in its starConf field.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace config
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBArtifactStarLevelUpConf")]
    public partial class PBArtifactStarLevelUpConf : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name=@"gold")]
        public int gold { get; set; }
        /// <summary>
        /// materials starts empty and grows by one element for each field-2 entry read, keeping
        /// wire order.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"materials")]
        public global::System.Collections.Generic.List<int> materials { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(3, Name=@"refreshGold")]
        public int refreshGold { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name=@"refreshMojo")]
        public int refreshMojo { get; set; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
