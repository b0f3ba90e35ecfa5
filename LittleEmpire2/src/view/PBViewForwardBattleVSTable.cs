/*
 * Protobuf contract for one versus-table entry: a player's icon, name, server, quality and long
 * userId, plus a repeated list of bool results.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace view
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBViewForwardBattleVSTable")]
    public partial class PBViewForwardBattleVSTable : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Strings default to empty text rather than null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"icon")]
        public string icon { get; set; } = "";
        [global::ProtoBuf.ProtoMember(2, Name=@"name")]
        public string name { get; set; } = "";
        [global::ProtoBuf.ProtoMember(3, Name=@"quality")]
        public int quality { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name=@"server")]
        public string server { get; set; } = "";
        [global::ProtoBuf.ProtoMember(5, Name=@"userId")]
        public long userId { get; set; }
        /// <summary>
        /// Starts empty; each bool is a separate element kept in order, so index 0 is the first
        /// stored result.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, Name=@"wins")]
        public global::System.Collections.Generic.List<bool> wins { get; set; } = new global::System.Collections.Generic.List<bool>();

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
