/*
 * Holds formation data as a protobuf-net contract: two int lists, advanceFormation and
 * synthesisFormation, plus the nextMojo count. Both lists start empty and are never null after
 * construction.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace view
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBViewUserAdvanceFormation")]
    public partial class PBViewUserAdvanceFormation : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Reading appends to the existing list, so reusing an instance without clearing it first
        /// mixes old and new values.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"advanceFormation")]
        public global::System.Collections.Generic.List<int> advanceFormation { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(2, Name=@"nextMojo")]
        public int nextMojo { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name=@"synthesisFormation")]
        public global::System.Collections.Generic.List<int> synthesisFormation { get; set; } = new global::System.Collections.Generic.List<int>();

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
