/*
 * Protobuf contract for raid tower progress. fightGid records whether it was assigned, while
 * isFinished, sweepCount and sweepFreshTime are plain properties.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace view
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBViewUserRaidTower")]
    public partial class PBViewUserRaidTower : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// fightGid reads 0 when unset, and fightGidSpecified is true only after an assignment, so
        /// a stored gid of 0 differs from none. Setting the flag true on an unset member stores 0;
        /// setting it false clears the member.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"fightGid")]
        public int fightGid { get { return _fightGid ?? default(int); } set { _fightGid = value; } }
        private int? _fightGid;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool fightGidSpecified { get { return _fightGid != null; } set { if (value == (_fightGid == null)) _fightGid = value ? this.fightGid : (int?)null; } }
        [global::ProtoBuf.ProtoMember(2, Name=@"isFinished")]
        public bool isFinished { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name=@"sweepCount")]
        public int sweepCount { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name=@"sweepFreshTime")]
        public long sweepFreshTime { get; set; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
