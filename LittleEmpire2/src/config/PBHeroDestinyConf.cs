#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace config
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBHeroDestinyConf")]
    public partial class PBHeroDestinyConf : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The number in ProtoMember is the wire tag. Renaming the property keeps existing data
        /// readable, but changing or reusing a tag does not.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"att1Value")]
        public int att1Value { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name=@"attr1Type")]
        public config.PBAbilityType attr1Type { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name=@"destinyLevel")]
        public int destinyLevel { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name=@"nameId")]
        public string nameId { get; set; } = "";
        [global::ProtoBuf.ProtoMember(5, Name=@"needGold")]
        public int needGold { get; set; }
        [global::ProtoBuf.ProtoMember(6, Name=@"needStar")]
        public int needStar { get; set; }
        [global::ProtoBuf.ProtoMember(7, Name=@"powerScore")]
        public int powerScore { get; set; }
        [global::ProtoBuf.ProtoMember(8, Name=@"quality")]
        public int quality { get; set; }

        /// <summary>
        /// Holds fields read from the wire whose tags this class doesn't declare, so they survive a
        /// read-then-write round trip.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
