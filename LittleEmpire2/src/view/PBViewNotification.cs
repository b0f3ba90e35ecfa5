#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace view
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBViewNotification")]
    public partial class PBViewNotification : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name=@"content")]
        public string content { get; set; } = "";
        /// <summary>
        /// Starts as an empty list rather than null; repeated field 2 entries are added to it in
        /// wire order.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"data")]
        public global::System.Collections.Generic.List<view.PBViewNotification.PBViewNotificationData> data { get; set; } = new global::System.Collections.Generic.List<view.PBViewNotification.PBViewNotificationData>();
        [global::ProtoBuf.ProtoMember(3, Name=@"title")]
        public string title { get; set; } = "";
        /// <summary>
        /// Declared as int, not as PBNotificationType, so any integer value passes through
        /// unchanged.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name=@"type")]
        public int type { get; set; }

        [global::ProtoBuf.ProtoContract(Name=@"PBNotificationType")]
        public enum PBNotificationType
        {
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBViewNotificationData")]
        public partial class PBViewNotificationData : global::ProtoBuf.IExtensible
        {
            [global::ProtoBuf.ProtoMember(1, Name=@"valueString")]
            public string valueString { get; set; } = "";

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Pair")]
        public partial class Pair : global::ProtoBuf.IExtensible
        {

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
