/*
 * Lists gold costs, item counts and hero levels for one id as three repeated integer fields of a
 * protobuf-net contract. The lists start empty and are independent: no code here ties their
 * lengths or positions together, so any pairing by index is left to the reader. An id that was
 * never set reads as 0.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace config
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBSkillLevelCost")]
    public partial class PBSkillLevelCost : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name=@"costGold")]
        public global::System.Collections.Generic.List<int> costGold { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(2, Name=@"costItemCount")]
        public global::System.Collections.Generic.List<int> costItemCount { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(3, Name=@"heroLevel")]
        public global::System.Collections.Generic.List<int> heroLevel { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(4, Name=@"id")]
        public int id { get; set; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
