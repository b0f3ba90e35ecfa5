/*
 * Three-int protobuf-net record under tags 1 to 3 with no logic; nothing here relates
 * productionPerHour to storage, so any link between them is left to the code that reads the
 * record.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace config
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBGoldenMineConf")]
    public partial class PBGoldenMineConf : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name=@"level")]
        public int level { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name=@"productionPerHour")]
        public int productionPerHour { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name=@"storage")]
        public int storage { get; set; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
