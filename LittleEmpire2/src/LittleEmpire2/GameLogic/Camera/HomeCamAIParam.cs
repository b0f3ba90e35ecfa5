/*
 * Empty parameter type: only its type reaches a camera AI's Active.
 */
using LittleEmpire2;
using UnityEngine;

namespace LittleEmpire2.GameLogic.Camera
{
	class HomeCamAIParam : CameraAIParam
	{

	}
}
