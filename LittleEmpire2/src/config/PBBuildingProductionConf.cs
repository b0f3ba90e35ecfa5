/*
 * Groups a buildingLevel, a productionId with its productionLevel, a list of PBConfReward costs, a
 * costPopulation and a useTime as protobuf fields 1 to 6. cost starts as an empty list, so it is
 * never null after a read.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace config
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBBuildingProductionConf")]
    public partial class PBBuildingProductionConf : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name=@"buildingLevel")]
        public int buildingLevel { get; set; }
        /// <summary>
        /// Each PBConfReward is written as its own length-delimited entry and appended in stream
        /// order, and an empty list means no entries were sent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"cost")]
        public global::System.Collections.Generic.List<config.PBConfReward> cost { get; set; } = new global::System.Collections.Generic.List<config.PBConfReward>();
        [global::ProtoBuf.ProtoMember(3, Name=@"costPopulation")]
        public int costPopulation { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name=@"productionId")]
        public int productionId { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name=@"productionLevel")]
        public int productionLevel { get; set; }
        /// <summary>
        /// useTime is a float here but a long in PBBuildingUpgradeConf, so the two are not
        /// interchangeable without a conversion.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, Name=@"useTime")]
        public float useTime { get; set; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
