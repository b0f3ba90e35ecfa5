#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace view
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBViewUserActivity")]
    public partial class PBViewUserActivity : global::ProtoBuf.IExtensible
    {

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBActivityOtherView")]
        public partial class PBActivityOtherView : global::ProtoBuf.IExtensible
        {

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBUserExtendData")]
        public partial class PBUserExtendData : global::ProtoBuf.IExtensible
        {

            [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBUserActivityEntry")]
            public partial class PBUserActivityEntry : global::ProtoBuf.IExtensible
            {

                private global::ProtoBuf.IExtension extensionObject;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                    => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }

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
