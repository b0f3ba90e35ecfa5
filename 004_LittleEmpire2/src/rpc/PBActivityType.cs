#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace rpc
{

    [global::ProtoBuf.ProtoContract(Name=@"PBActivityType")]
    public enum PBActivityType
    {
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
