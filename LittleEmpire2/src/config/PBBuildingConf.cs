/*
 * Holds one building record as a protobuf-net message of 19 fields: plain ints and strings, the
 * int and string lists menuLevelLimit and menuLevelToast, and eight lists of nested messages.
 * Every list starts empty, and decoding appends elements in wire order, so one record carries all
 * its nested configuration inside it. A nested PBBuildingMenuType enum contract is declared
 * alongside the fields.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace config
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBBuildingConf")]
    public partial class PBBuildingConf : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name=@"buildCamera")]
        public int buildCamera { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name=@"category")]
        public int category { get; set; }
        /// <summary>
        /// Each countConf element is a PBBuildingCountConf sub-message, written as its own
        /// length-delimited field-3 entry.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"countConf")]
        public global::System.Collections.Generic.List<config.PBBuildingCountConf> countConf { get; set; } = new global::System.Collections.Generic.List<config.PBBuildingCountConf>();
        [global::ProtoBuf.ProtoMember(4, Name=@"decoBattleConfs")]
        public global::System.Collections.Generic.List<config.PBBuildingDecoBattleConf> decoBattleConfs { get; set; } = new global::System.Collections.Generic.List<config.PBBuildingDecoBattleConf>();
        [global::ProtoBuf.ProtoMember(5, Name=@"decoDisplayConf")]
        public global::System.Collections.Generic.List<config.PBBuildingDecoDisplayConf> decoDisplayConf { get; set; } = new global::System.Collections.Generic.List<config.PBBuildingDecoDisplayConf>();
        [global::ProtoBuf.ProtoMember(6, Name=@"descId")]
        public string descId { get; set; } = "";
        [global::ProtoBuf.ProtoMember(7, Name=@"disOrder")]
        public int disOrder { get; set; }
        [global::ProtoBuf.ProtoMember(8, Name=@"gId")]
        public int gId { get; set; }
        [global::ProtoBuf.ProtoMember(9, Name=@"goldenMineConf")]
        public global::System.Collections.Generic.List<config.PBGoldenMineConf> goldenMineConf { get; set; } = new global::System.Collections.Generic.List<config.PBGoldenMineConf>();
        [global::ProtoBuf.ProtoMember(10, Name=@"height")]
        public int height { get; set; }
        /// <summary>
        /// menuLevelLimit and menuLevelToast are separate repeated fields 11 and 12. This class
        /// does not keep their lengths in step, so check each count before indexing both with the
        /// same position.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, Name=@"menuLevelLimit")]
        public global::System.Collections.Generic.List<int> menuLevelLimit { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(12, Name=@"menuLevelToast")]
        public global::System.Collections.Generic.List<string> menuLevelToast { get; set; } = new global::System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMember(13, Name=@"nameId")]
        public string nameId { get; set; } = "";
        /// <summary>
        /// poplationConf is spelled this way in both the property and the wire Name; the binary
        /// form depends only on field number 14.
        /// </summary>
        [global::ProtoBuf.ProtoMember(14, Name=@"poplationConf")]
        public global::System.Collections.Generic.List<config.PBBuildingPopulationConf> poplationConf { get; set; } = new global::System.Collections.Generic.List<config.PBBuildingPopulationConf>();
        [global::ProtoBuf.ProtoMember(15, Name=@"productionConf")]
        public global::System.Collections.Generic.List<config.PBBuildingProductionConf> productionConf { get; set; } = new global::System.Collections.Generic.List<config.PBBuildingProductionConf>();
        [global::ProtoBuf.ProtoMember(16, Name=@"summaryId")]
        public string summaryId { get; set; } = "";
        /// <summary>
        /// From field 16 on, keys need two bytes: upgradeConf uses key 17 shifted left three bits
        /// plus wire type 2, which is 138, written as 0x8A 0x01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(17, Name=@"upgradeConf")]
        public global::System.Collections.Generic.List<config.PBBuildingUpgradeConf> upgradeConf { get; set; } = new global::System.Collections.Generic.List<config.PBBuildingUpgradeConf>();
        [global::ProtoBuf.ProtoMember(18, Name=@"wallConf")]
        public global::System.Collections.Generic.List<config.PBCastleWallConf> wallConf { get; set; } = new global::System.Collections.Generic.List<config.PBCastleWallConf>();
        /// <summary>
        /// width, field 19, and height, field 10, are plain ints; zero is left off the wire and
        /// reads back as zero.
        /// </summary>
        [global::ProtoBuf.ProtoMember(19, Name=@"width")]
        public int width { get; set; }

        [global::ProtoBuf.ProtoContract(Name=@"PBBuildingMenuType")]
        public enum PBBuildingMenuType
        {
        }

        /// <summary>
        /// Keeps any field whose number is not among the 19 above, so decoding and re-encoding does
        /// not lose it.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
