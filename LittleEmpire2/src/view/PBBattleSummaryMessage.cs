/*
 * Protobuf contract for a smaller battle result than PBBattleResultMessage: int lists of dead
 * warriors per side and the leftWin flag.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace view
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBBattleSummaryMessage")]
    public partial class PBBattleSummaryMessage : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Both dead lists start empty, not null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"leftWarriorDead")]
        public global::System.Collections.Generic.List<int> leftWarriorDead { get; set; } = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// Defaults to false on a new object.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"leftWin")]
        public bool leftWin { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name=@"rightWarriorDead")]
        public global::System.Collections.Generic.List<int> rightWarriorDead { get; set; } = new global::System.Collections.Generic.List<int>();

        /// <summary>
        /// Lazily made store for wire fields that match no member here.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
