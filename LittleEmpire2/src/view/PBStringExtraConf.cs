/*
 * Protobuf contract with no fields of its own. It nests the message PBConfExtraMsg and the enum
 * PBExtraL10n, and each has its own serializer class.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace view
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBStringExtraConf")]
    public partial class PBStringExtraConf : global::ProtoBuf.IExtensible
    {

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBConfExtraMsg")]
        public partial class PBConfExtraMsg : global::ProtoBuf.IExtensible
        {

            /// <summary>
            /// PBConfExtraMsg declares no members, so this extension store is its only place to
            /// keep field data.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// Enum with no named members, so any value, including the default 0, is unnamed.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"PBExtraL10n")]
        public enum PBExtraL10n
        {
        }

        /// <summary>
        /// The outer class's extension store, separate from the nested message's.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
