/*
 * Defines a protobuf-net message contract that declares no fields of its own, so any fields read
 * into it are kept in its extension storage. It also carries a nested enum whose names map to the
 * fixed integers 0 through 9 used on the wire.
 */
#pragma warning disable CS0168, CS0169, CS0219, CS1591, CS8073, IDE0059, IDE1006
#region Designer generated code

namespace config {
  #region Messages

  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name = "PBNotificationConf")]
  public class PBNotificationConf : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Holds fields the contract does not declare, and stays null until the library asks for it
    /// with createIfMissing set to true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    public PBNotificationConf() {
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      // Passing the field by ref lets the library assign a newly created store back to it on first
      // use.
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::ProtoBuf.ProtoContract(Name = "PBNotificationDataTypeConf")]
    public enum PBNotificationDataTypeConf : int {
      /// <summary>
      /// Each integer must match its ProtoEnum Value, since the integer is what gets serialized.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = "title", Value = 0)] title = 0,
      [global::ProtoBuf.ProtoEnum(Name = "content", Value = 1)] content = 1,
      [global::ProtoBuf.ProtoEnum(Name = "user_name", Value = 2)] user_name = 2,
      [global::ProtoBuf.ProtoEnum(Name = "title_id", Value = 3)] title_id = 3,
      [global::ProtoBuf.ProtoEnum(Name = "content_id", Value = 4)] content_id = 4,
      [global::ProtoBuf.ProtoEnum(Name = "reward", Value = 5)] reward = 5,
      [global::ProtoBuf.ProtoEnum(Name = "activity_id", Value = 6)] activity_id = 6,
      [global::ProtoBuf.ProtoEnum(Name = "member_id", Value = 7)] member_id = 7,
      [global::ProtoBuf.ProtoEnum(Name = "auto_test_conf", Value = 8)] auto_test_conf = 8,
      [global::ProtoBuf.ProtoEnum(Name = "id", Value = 9)] id = 9,
    }

  }

  #endregion

}

#endregion Designer generated code
