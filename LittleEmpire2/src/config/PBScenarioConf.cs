/*
 * Describes one scenario entry as a protobuf-net message: its level and scenario ids, a serial
 * number, dialog, icon and voice names, a talker id and talker type, heroes to show, and a
 * timePointType with a timeLine value. The talker kind is typed as the nested PBInterlocutorType
 * enum; PBGamePointType, the other nested enum, names no values.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace config
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBScenarioConf")]
    public partial class PBScenarioConf : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name=@"dialogId")]
        public string dialogId { get; set; } = "";
        [global::ProtoBuf.ProtoMember(2, Name=@"icon")]
        public string icon { get; set; } = "";
        [global::ProtoBuf.ProtoMember(3, Name=@"levelId")]
        public int levelId { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name=@"roleId")]
        public int roleId { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name=@"scenarioId")]
        public int scenarioId { get; set; }
        [global::ProtoBuf.ProtoMember(6, Name=@"serialNumber")]
        public int serialNumber { get; set; }
        /// <summary>
        /// Keeps hero values in wire order, with duplicates kept; an entry that sent none has an
        /// empty list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, Name=@"showHeros")]
        public global::System.Collections.Generic.List<int> showHeros { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(8, Name=@"talkerId")]
        public string talkerId { get; set; } = "";
        /// <summary>
        /// Typed as the enum, so an absent field reads as TALKER_TYPE_NPC (0); an owner-hero talker
        /// must be sent explicitly as 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, Name=@"talkerType")]
        public config.PBScenarioConf.PBInterlocutorType talkerType { get; set; }
        /// <summary>
        /// timePointType is a plain int, so it can carry any value, and it reads 0 when absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, Name=@"timePointType")]
        public int timePointType { get; set; }
        /// <summary>
        /// timeLine is tag 12 although it is declared before voice (tag 11); protobuf-net matches
        /// fields by tag, so declaration order has no effect on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12, Name=@"timeLine")]
        public float timeLine { get; set; }
        [global::ProtoBuf.ProtoMember(11, Name=@"voice")]
        public string voice { get; set; } = "";

        [global::ProtoBuf.ProtoContract(Name=@"PBGamePointType")]
        public enum PBGamePointType
        {
        }

        [global::ProtoBuf.ProtoContract(Name=@"PBInterlocutorType")]
        public enum PBInterlocutorType
        {
            /// <summary>
            /// Value= pins each name to its wire number; changing 0 or 1 would misread stored
            /// talker types.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"TALKER_TYPE_NPC", Value=0)] TALKER_TYPE_NPC = 0,
            [global::ProtoBuf.ProtoEnum(Name=@"TALKER_TYPE_OWNER_HERO", Value=1)] TALKER_TYPE_OWNER_HERO = 1,
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
