/*
 * Protobuf contract for one listed opponent: level, destiny level, grading, display name, server
 * and icon, a long userId and two status flags.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace view
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBViewForwardBattleOpponent")]
    public partial class PBViewForwardBattleOpponent : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name=@"destinyLevel")]
        public int destinyLevel { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name=@"grading")]
        public int grading { get; set; }
        /// <summary>
        /// Text members default to empty strings instead of null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"icon")]
        public string icon { get; set; } = "";
        /// <summary>
        /// isBeaten and isTop16 are plain bools, so false and absent are the same state.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name=@"isBeaten")]
        public bool isBeaten { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name=@"isTop16")]
        public bool isTop16 { get; set; }
        [global::ProtoBuf.ProtoMember(6, Name=@"level")]
        public int level { get; set; }
        [global::ProtoBuf.ProtoMember(7, Name=@"name")]
        public string name { get; set; } = "";
        [global::ProtoBuf.ProtoMember(8, Name=@"serverName")]
        public string serverName { get; set; } = "";
        /// <summary>
        /// userId is long here, while PBViewEquip and PBViewHero declare it int, so values moved
        /// between these views must fit the narrower type.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, Name=@"userId")]
        public long userId { get; set; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
