/*
 * Describes one equipment attribute as a type string, a float initValue and an integer attrGrowth;
 * PBEquipConf holds a list of these in its attrList field.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace config
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBEquipAttributeConf")]
    public partial class PBEquipAttributeConf : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name=@"attrGrowth")]
        public int attrGrowth { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name=@"attrType")]
        public string attrType { get; set; } = "";
        /// <summary>
        /// initValue is a float and attrGrowth is an int, so C# arithmetic that combines them
        /// promotes the result to float.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"initValue")]
        public float initValue { get; set; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
