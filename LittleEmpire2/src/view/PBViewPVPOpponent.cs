/*
 * Declares the protobuf-net message for a PVP opponent: a grab-probability grade, a power rank,
 * and three message-typed members (PBViewUserHerosSimple, PBViewPVPRankItem, PBViewUserSimple).
 * The message-typed members start out null until they are set or read. The PBGrabProb enum fixes
 * wire numbers 0 to 3, and an extension object keeps undeclared wire fields.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace view
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBViewPVPOpponent")]
    public partial class PBViewPVPOpponent : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// An unset grabProb reads as 0, which is DECENT_TARGET.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"grabProb")]
        public view.PBViewPVPOpponent.PBGrabProb grabProb { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name=@"heros")]
        public view.PBViewUserHerosSimple heros { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name=@"powerRank")]
        public int powerRank { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name=@"pvpRank")]
        public view.PBViewPVPRankItem pvpRank { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name=@"userSimple")]
        public view.PBViewUserSimple userSimple { get; set; }

        [global::ProtoBuf.ProtoContract(Name=@"PBGrabProb")]
        public enum PBGrabProb
        {
            /// <summary>
            /// These numbers are the wire form, so changing a Value changes how existing data
            /// decodes.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"DECENT_TARGET", Value=0)] DECENT_TARGET = 0,
            [global::ProtoBuf.ProtoEnum(Name=@"EASY_TARGET", Value=1)] EASY_TARGET = 1,
            [global::ProtoBuf.ProtoEnum(Name=@"GENERAL_TARGET", Value=2)] GENERAL_TARGET = 2,
            [global::ProtoBuf.ProtoEnum(Name=@"HARD_TARGET", Value=3)] HARD_TARGET = 3,
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
