/*
 * Empty parameter type: only its type reaches a camera AI's Active.
 */
namespace LittleEmpire2.GameLogic.Camera
{
    class AdventurelAllianceCameraParam : CameraAIParam
    {
    }
}
