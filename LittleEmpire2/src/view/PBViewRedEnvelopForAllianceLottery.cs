/*
 * Declares the protobuf-net message for one alliance red envelope lottery entry: the main hero's
 * star and upgrade values, a mojo amount and a PBViewUser. An extension object holds any
 * undeclared fields.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace view
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBViewRedEnvelopForAllianceLottery")]
    public partial class PBViewRedEnvelopForAllianceLottery : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name=@"mainHeroStar")]
        public int mainHeroStar { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name=@"mainHeroUpgrade")]
        public int mainHeroUpgrade { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name=@"mojo")]
        public int mojo { get; set; }
        /// <summary>
        /// Unlike the int fields, user starts null and stays null unless it is set or read from
        /// data.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name=@"user")]
        public view.PBViewUser user { get; set; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
