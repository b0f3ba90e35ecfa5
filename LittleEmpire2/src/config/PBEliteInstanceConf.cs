/*
 * Gathers one elite instance's settings in a single protobuf record. It holds ids, display
 * strings, gold plus hero and player experience, one PBConfReward, a stamina cost, wall hp and
 * float revision factors. Scalar fields read as 0 and strings as empty when absent, while the
 * reward reference stays null unless the data contains it.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace config
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBEliteInstanceConf")]
    public partial class PBEliteInstanceConf : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Starts as an empty list; a stream with no constrainData leaves it empty rather than
        /// null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"constrainData")]
        public global::System.Collections.Generic.List<int> constrainData { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(2, Name=@"descriptionId")]
        public string descriptionId { get; set; } = "";
        [global::ProtoBuf.ProtoMember(3, Name=@"enterStage")]
        public int enterStage { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name=@"gold")]
        public int gold { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name=@"heroExp")]
        public int heroExp { get; set; }
        [global::ProtoBuf.ProtoMember(6, Name=@"instanceId")]
        public int instanceId { get; set; }
        [global::ProtoBuf.ProtoMember(7, Name=@"monsterIcon")]
        public string monsterIcon { get; set; } = "";
        [global::ProtoBuf.ProtoMember(8, Name=@"monsterId")]
        public int monsterId { get; set; }
        [global::ProtoBuf.ProtoMember(9, Name=@"monsterName")]
        public string monsterName { get; set; } = "";
        [global::ProtoBuf.ProtoMember(10, Name=@"nameId")]
        public string nameId { get; set; } = "";
        [global::ProtoBuf.ProtoMember(11, Name=@"playerExp")]
        public int playerExp { get; set; }
        /// <summary>
        /// revisionAtk and revisionHp are 32-bit floats encoded as fixed32 on the wire, unlike the
        /// int fields around them, and changing their C# type would change that encoding.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12, Name=@"revisionAtk")]
        public float revisionAtk { get; set; }
        [global::ProtoBuf.ProtoMember(13, Name=@"revisionHp")]
        public float revisionHp { get; set; }
        /// <summary>
        /// This is the only nested message here, and it has no initializer, so it is null unless
        /// the data contains tag 14.
        /// </summary>
        [global::ProtoBuf.ProtoMember(14, Name=@"reward")]
        public config.PBConfReward reward { get; set; }
        [global::ProtoBuf.ProtoMember(15, Name=@"scene")]
        public string scene { get; set; } = "";
        [global::ProtoBuf.ProtoMember(16, Name=@"sceneColor")]
        public int sceneColor { get; set; }
        [global::ProtoBuf.ProtoMember(17, Name=@"staminaCost")]
        public int staminaCost { get; set; }
        [global::ProtoBuf.ProtoMember(18, Name=@"wallHp")]
        public int wallHp { get; set; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
