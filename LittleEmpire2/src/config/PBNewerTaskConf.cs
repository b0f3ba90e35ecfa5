/*
 * Describes one newer-task entry as a protobuf-net message: gid, day, type and typeName, a target
 * string, a taskLink value, rewards and one condition message. The nested PBNewerTaskConditionConf
 * maps no fields, and conditionList does not use it as its type.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace config
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBNewerTaskConf")]
    public partial class PBNewerTaskConf : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Despite its name, this holds a single PBTaskConditionConf, not a list; as a message
        /// reference it stays null until assigned or read, so callers must check it for null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"conditionList")]
        public config.PBTaskConditionConf conditionList { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name=@"day")]
        public int day { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name=@"gid")]
        public int gid { get; set; }
        /// <summary>
        /// Starts empty and gains one PBConfReward for each entry read, in wire order.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name=@"rewards")]
        public global::System.Collections.Generic.List<config.PBConfReward> rewards { get; set; } = new global::System.Collections.Generic.List<config.PBConfReward>();
        /// <summary>
        /// target and typeName start as "" instead of null, so reading them needs no null check
        /// unless something assigns null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name=@"target")]
        public string target { get; set; } = "";
        [global::ProtoBuf.ProtoMember(6, Name=@"taskLink")]
        public int taskLink { get; set; }
        [global::ProtoBuf.ProtoMember(7, Name=@"type")]
        public int type { get; set; }
        [global::ProtoBuf.ProtoMember(8, Name=@"typeName")]
        public string typeName { get; set; } = "";

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBNewerTaskConditionConf")]
        public partial class PBNewerTaskConditionConf : global::ProtoBuf.IExtensible
        {

            /// <summary>
            /// PBNewerTaskConditionConf maps no fields, so everything read into it is kept here and
            /// written back out from here.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
