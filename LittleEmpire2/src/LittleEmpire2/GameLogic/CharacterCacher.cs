/*
 * Starts loading a character's mesh prefab and texture through the resource manager and sends a
 * "CachedOneAsset" event as each load completes. The mesh callback sends nothing when its asset is
 * null, while the texture callback sends the event regardless.
 */
using System;
using LittleEmpire2.Base.ResMgr;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.Conf;
using LittleEmpire2.GameLogic.GameEvent;
using LittleEmpire2.UnityEx;
using UnityEngine;

namespace LittleEmpire2.GameLogic
{
	public class CharacterCacher
	{
		public CharacterCacher(string mesh, string tex)
		{
			CacheCharacterAsset(mesh, tex);
		}

		public void CacheCharacterAsset(string mesh, string texture)
		{
			App.ResourceMgr.GetAsset(mesh + ".prefab", mesh + ".prefab", new ResListener(OnLoadMeshPrefab, string.Empty), false, 0, 0);

			// The second argument is built from the texture's first 13 characters, so a shorter
			// name makes Substring throw.
			var scene_01 = texture.Substring(0, 13);
			App.ResourceMgr.GetAsset(texture + ".png", scene_01 + "_tex", new ResListener(OnLoadTexture, string.Empty), false, 0, 0);
		}

		private void OnLoadMeshPrefab(UnityEngine.Object Obj, string param)
		{
			if (null == Obj)
			{
				return;
			}
			App.Game.EventMgr.SendEvent(new NorGameEvent("CachedOneAsset"));
		}

		private void OnLoadAniPrefab(UnityEngine.Object Obj, string param)
		{
			App.Game.EventMgr.SendEvent(new NorGameEvent("CachedOneAsset"));
		}

		private void OnLoadTexture(UnityEngine.Object Obj, string param)
		{
			App.Game.EventMgr.SendEvent(new NorGameEvent("CachedOneAsset"));
		}
	}
}
