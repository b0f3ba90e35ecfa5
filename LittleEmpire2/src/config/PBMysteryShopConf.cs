/*
 * Describes one mystery-shop entry as a protobuf-net message of seven ints: a gid, an item given
 * by gid, level and count, and separate altar, gold and mojo counts. None of the members are
 * nullable, so each field reads 0 when absent.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace config
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMysteryShopConf")]
    public partial class PBMysteryShopConf : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Tags run from 1 to 7 in the alphabetical order of the member names; changing a tag
        /// number breaks reading data written with the old one.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"altarCount")]
        public int altarCount { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name=@"gid")]
        public int gid { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name=@"goldCount")]
        public int goldCount { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name=@"itemCount")]
        public int itemCount { get; set; }
        /// <summary>
        /// itemGid, itemLevel and itemCount are three independent ints; an entry with itemCount 0
        /// cannot be told apart from one that never sent the field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name=@"itemGid")]
        public int itemGid { get; set; }
        [global::ProtoBuf.ProtoMember(6, Name=@"itemLevel")]
        public int itemLevel { get; set; }
        [global::ProtoBuf.ProtoMember(7, Name=@"mojoCount")]
        public int mojoCount { get; set; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
