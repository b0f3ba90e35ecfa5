/*
 * Declares a friend-help record of nine plain wire members: a friend's name, icon and levels, an
 * invite id, a send time, a state, and a text id with integer parameters. No member tracks
 * presence. The two strings start as "" and textParams as an empty list, so a fresh instance holds
 * no nulls.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace view
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBViewMistyFriendHelp")]
    public partial class PBViewMistyFriendHelp : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name=@"destinyLevel")]
        public int destinyLevel { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name=@"friendIcon")]
        public int friendIcon { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name=@"friendLevel")]
        public int friendLevel { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name=@"friendName")]
        public string friendName { get; set; } = "";
        /// <summary>
        /// inviteId and sendTime are the 64-bit members; the other numbers are 32-bit ints.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name=@"inviteId")]
        public long inviteId { get; set; }
        [global::ProtoBuf.ProtoMember(6, Name=@"sendTime")]
        public long sendTime { get; set; }
        [global::ProtoBuf.ProtoMember(7, Name=@"state")]
        public int state { get; set; }
        [global::ProtoBuf.ProtoMember(8, Name=@"textId")]
        public string textId { get; set; } = "";
        [global::ProtoBuf.ProtoMember(9, Name=@"textParams")]
        public global::System.Collections.Generic.List<int> textParams { get; set; } = new global::System.Collections.Generic.List<int>();

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
