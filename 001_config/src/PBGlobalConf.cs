#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace config
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBGlobalConf")]
    public partial class PBGlobalConf : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name=@"crusadeOpenLevel")]
        public int crusadeOpenLevel { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name=@"decompositionOpenLevel")]
        public int decompositionOpenLevel { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name=@"grabOpenLevel")]
        public int grabOpenLevel { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name=@"joinLeagueNeedLevel")]
        public int joinLeagueNeedLevel { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name=@"mistyOpenLevel")]
        public int mistyOpenLevel { get; set; }
        [global::ProtoBuf.ProtoMember(6, Name=@"mysteryShoplevel")]
        public int mysteryShoplevel { get; set; }
        [global::ProtoBuf.ProtoMember(7, Name=@"pvpLevel")]
        public int pvpLevel { get; set; }
        [global::ProtoBuf.ProtoMember(8, Name=@"raidInstanceLevel")]
        public int raidInstanceLevel { get; set; }
        [global::ProtoBuf.ProtoMember(9, Name=@"towerOpenLevel")]
        public int towerOpenLevel { get; set; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
