/*
 * Holds a list of PBViewAllianceBoss entries and a fightCount as a protobuf-net contract;
 * PBViewUserAllianceBossWarSerializer reads and writes it.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace view
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBViewUserAllianceBossWar")]
    public partial class PBViewUserAllianceBossWar : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Starts empty, and a read adds entries after any already present.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"allBossView")]
        public global::System.Collections.Generic.List<view.PBViewAllianceBoss> allBossView { get; set; } = new global::System.Collections.Generic.List<view.PBViewAllianceBoss>();
        [global::ProtoBuf.ProtoMember(2, Name=@"fightCount")]
        public int fightCount { get; set; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
