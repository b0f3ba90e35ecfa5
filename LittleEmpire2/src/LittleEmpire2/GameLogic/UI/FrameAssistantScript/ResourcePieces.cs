/*
 * Holds a mesh object and a texture object; IsReady is true only once both are set.
 */
using System;
using UnityEngine;

namespace LittleEmpire2.GameLogic.UI.FrameAssistantScript
{
	public class ResourcePieces
	{
		public UnityEngine.Object MeshRes;

		public UnityEngine.Object TextureRes;

		public bool IsReady
		{
			get
			{
				return this.MeshRes != null && this.TextureRes != null;
			}
		}
	}
}
