/*
 * Declares a layout as a name plus two lists, one of longs for heroes and one of ints for
 * warriors. All three members start non-null (empty lists and an empty string), so a fresh
 * instance can be read or appended to without checks.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace view
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBViewLayout")]
    public partial class PBViewLayout : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name=@"heroLayoutData")]
        public global::System.Collections.Generic.List<long> heroLayoutData { get; set; } = new global::System.Collections.Generic.List<long>();
        /// <summary>
        /// name has no Specified flag, so an empty name and a missing one cannot be told apart.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"name")]
        public string name { get; set; } = "";
        [global::ProtoBuf.ProtoMember(3, Name=@"warriorLayoutData")]
        public global::System.Collections.Generic.List<int> warriorLayoutData { get; set; } = new global::System.Collections.Generic.List<int>();

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
