/*
 * Declares the protobuf-net message for an alliance red envelope. It carries an id, the owner's id
 * and name, a mojo amount, a config index, a time value, a join flag, failed-open tracking and a
 * status. The status uses the nested PBRedEnvelopForAllianceStatusType enum, whose members fix
 * wire numbers 0 to 3. Strings start empty and numbers start at zero, and an extension object
 * keeps wire fields the class does not declare.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace view
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBViewRedEnvelopForAlliance")]
    public partial class PBViewRedEnvelopForAlliance : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name=@"canJoin")]
        public bool canJoin { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name=@"configIndex")]
        public int configIndex { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name=@"failOpenCount")]
        public int failOpenCount { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name=@"id")]
        public long id { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name=@"lastFailOpenUser")]
        public string lastFailOpenUser { get; set; } = "";
        [global::ProtoBuf.ProtoMember(6, Name=@"mojo")]
        public int mojo { get; set; }
        /// <summary>
        /// An unset status reads as 0, HAVE_LOTTERY, so a default instance cannot be told apart
        /// from one explicitly in that state.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, Name=@"status")]
        public view.PBViewRedEnvelopForAlliance.PBRedEnvelopForAllianceStatusType status { get; set; }
        [global::ProtoBuf.ProtoMember(8, Name=@"time")]
        public long time { get; set; }
        [global::ProtoBuf.ProtoMember(9, Name=@"userId")]
        public int userId { get; set; }
        [global::ProtoBuf.ProtoMember(10, Name=@"userName")]
        public string userName { get; set; } = "";

        [global::ProtoBuf.ProtoContract(Name=@"PBRedEnvelopForAllianceStatusType")]
        public enum PBRedEnvelopForAllianceStatusType
        {
            /// <summary>
            /// Values are sent as their numbers, so changing a Value here changes what existing
            /// data decodes to.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"HAVE_LOTTERY", Value=0)] HAVE_LOTTERY = 0,
            [global::ProtoBuf.ProtoEnum(Name=@"HAVE_LOTTERY_END", Value=1)] HAVE_LOTTERY_END = 1,
            [global::ProtoBuf.ProtoEnum(Name=@"REDENVELOPE_FORALLIANCE_OPEN_SUCCESS", Value=2)] REDENVELOPE_FORALLIANCE_OPEN_SUCCESS = 2,
            [global::ProtoBuf.ProtoEnum(Name=@"REDENVELOPE_FORALLIANCE_WAITING_OPEN", Value=3)] REDENVELOPE_FORALLIANCE_WAITING_OPEN = 3,
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
