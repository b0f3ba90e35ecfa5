/*
 * Protobuf contract for one bet round between two sides: each side has bet gold, a destiny level,
 * a name, a server and an icon, beside shared fields for gold achieved, a fight flag, the result
 * flag and the round.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace view
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBViewForwardBattleBetInfo")]
    public partial class PBViewForwardBattleBetInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Tags follow alphabetical order of member names; the number, not the name, identifies a
        /// field in encoded data, so a new member needs a fresh tag rather than a renumbering.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"acheiveGold")]
        public int acheiveGold { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name=@"hasFighten")]
        public bool hasFighten { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name=@"leftBetGold")]
        public int leftBetGold { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name=@"leftDestinyLevel")]
        public int leftDestinyLevel { get; set; }
        /// <summary>
        /// String members start as empty strings, so a freshly built object has no null text until
        /// something assigns null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name=@"leftName")]
        public string leftName { get; set; } = "";
        [global::ProtoBuf.ProtoMember(6, Name=@"leftServer")]
        public string leftServer { get; set; } = "";
        [global::ProtoBuf.ProtoMember(7, Name=@"leftUserIcon")]
        public string leftUserIcon { get; set; } = "";
        /// <summary>
        /// A single leftWin flag is the only result field; the right side has no matching flag.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, Name=@"leftWin")]
        public bool leftWin { get; set; }
        [global::ProtoBuf.ProtoMember(9, Name=@"rightBetGold")]
        public int rightBetGold { get; set; }
        [global::ProtoBuf.ProtoMember(10, Name=@"rightDestinyLevel")]
        public int rightDestinyLevel { get; set; }
        [global::ProtoBuf.ProtoMember(11, Name=@"rightName")]
        public string rightName { get; set; } = "";
        [global::ProtoBuf.ProtoMember(12, Name=@"rightServer")]
        public string rightServer { get; set; } = "";
        [global::ProtoBuf.ProtoMember(13, Name=@"rightUserIcon")]
        public string rightUserIcon { get; set; } = "";
        [global::ProtoBuf.ProtoMember(14, Name=@"round")]
        public int round { get; set; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
