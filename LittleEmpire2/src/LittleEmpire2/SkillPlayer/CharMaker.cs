/*
 * Loads a warrior's mesh prefab and diffuse texture through App.ResourceMgr, plus an animation
 * prefab and a normal-map texture when those are enabled, and builds a character once every
 * requested piece has arrived. Make picks the asset names: for the main character a fixed player
 * model and texture chosen by Sex, otherwise the names in conf. It marks pieces that were not
 * requested as already loaded and then issues the requests. Each load callback stores its object,
 * sets its flag and calls ResReadyNotify, which instantiates the mesh, applies the texture,
 * reports through the callback and resets. Sex must be set before Make, and Clear destroys the
 * built object.
 */
using System;
using UnityEngine;
using config;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.LogicObjs;
using LittleEmpire2.GameLogic.GameState;

namespace LittleEmpire2.SkillPlayer {

	public class CharMaker {

		/// <summary>
		/// hasNormalMap is true only when the normal-texture load returned a non-null object.
		/// </summary>
		public delegate void OnResLoaded(GameObject go, bool hasNormalMap);

		bool aniLoaded;

		UnityEngine.Object aniObj;

		OnResLoaded callback;

		bool async;
			
		PBWarriorItemConf conf;

		bool meshLoaded;
		
		UnityEngine.Object meshObj;
		
		bool texLoaded;

		UnityEngine.Object textureObj;

		bool nmlTexLoaded;
		
		UnityEngine.Object nmlTextureObj;

		bool enableNormalTex;

		bool loadAni;

		GameObject charGo;

		bool making;

		PBWarriorItemConf warriorConf;

		bool normalTexFlag;

		bool asyncFlag;

		bool aniFlag;

		OnResLoaded onResLoaded;
		
		/// <summary>
		/// Read only for the main character: 0 selects the male model and texture, and any other
		/// value selects the female ones.
		/// </summary>
		public int Sex;

		public CharMaker(PBWarriorItemConf conf, OnResLoaded callback = null)
			: this(conf, false, false, true, callback) {}

		public CharMaker(PBWarriorItemConf conf, bool enableNormalTex, bool async, OnResLoaded callback = null)
			: this(conf, enableNormalTex, async, true, callback) {}

		public CharMaker(PBWarriorItemConf conf, bool enableNormalTex, bool async, bool loadAni, OnResLoaded callback = null)
		{
			this.conf = conf;
			this.callback = callback;
			this.async = async;
			this.loadAni = false;
			this.enableNormalTex = enableNormalTex;
		}
		
		public void Make()
		{
			this.making = true;
			// Pieces that are not requested start out as loaded, so the readiness check in
			// ResReadyNotify waits only on the requests actually sent.
			this.nmlTexLoaded = !enableNormalTex;
			this.aniLoaded = !loadAni;
			
			string meshName;
			string textureName;
			string aniPrefix;
			string matPrefix;
			if (conf.IsMainCharacter()) {
				if (Sex == 0) {
					meshName = GlobalTypeExtension.UserMaleModelName;
					textureName = GlobalTypeExtension.UserMaleTextureName;
				}
				else {
					meshName = GlobalTypeExtension.UserFemaleMaleModelName;
					textureName = GlobalTypeExtension.UserFemaleTextureName;
				}
				// Both Substring calls throw if the names are too short: a texture name needs at
				// least 13 characters, and a mesh name needs an underscore, because LastIndexOf
				// returns -1 without one. For example, a mesh named "abc_01" gives the prefix
				// "abc" and the animation asset "abc_ani.prefab".
				matPrefix = textureName.Substring(0, 13);
				aniPrefix = meshName.Substring(0, meshName.LastIndexOf("_"));
			}
			else {
				meshName = conf.model;
				textureName = conf.texture;
				matPrefix = conf.texture.Substring(0, 13);
				aniPrefix = conf.model.Substring(0, conf.model.LastIndexOf("_"));
			}

			App.ResourceMgr.GetAsset(meshName + ".prefab", meshName + ".prefab", new Base.ResMgr.ResListener(OnLoadMeshPrefab, string.Empty), async, 3, 0);
			
			// The texture and the normal texture are requested under the same bundle name,
			// matPrefix + "_tex".
			App.ResourceMgr.GetAsset(textureName + ".png", matPrefix + "_tex", new Base.ResMgr.ResListener(OnLoadTexture, string.Empty), async, 3, 0);
			
			if (loadAni) {
				App.ResourceMgr.GetAsset(aniPrefix + "_ani.prefab", aniPrefix + "_ani.prefab", new Base.ResMgr.ResListener(OnLoadAniPrefab, string.Empty), async, 3, 0);
			}
			
			if (enableNormalTex) {
				App.ResourceMgr.GetAsset(textureName + "_n.tga", matPrefix + "_tex", new Base.ResMgr.ResListener(OnLoadNormalTexture, string.Empty), async, 3, 0);
			}
		}
		
		void OnLoadMeshPrefab(UnityEngine.Object Obj, string param)
		{
			// A failed mesh, texture or animation load returns without setting its flag, so the
			// character is never built and the callback never fires.
			if (Obj == null)
			{
				return;
			}
			meshObj = Obj;
			this.meshLoaded = true;
			ResReadyNotify();
		}
		
		void OnLoadAniPrefab(UnityEngine.Object Obj, string param)
		{
			if (Obj == null)
			{
				return;
			}
			aniObj = Obj;
			this.aniLoaded = true;
			ResReadyNotify();
		}

		void OnLoadNormalTexture(UnityEngine.Object Obj, string param)
		{
			// Unlike the other loads, this one counts as done even when it returns null; the null
			// then reports hasNormalMap as false.
			if (Obj != null) {
				Debug.Log( "LOAD NORMAL TEXTURE SUCCESSFUL" );
			}
			nmlTextureObj = Obj;
			this.nmlTexLoaded = true;
			ResReadyNotify();
		}
		
		void OnLoadTexture(UnityEngine.Object Obj, string param)
		{
			if (Obj == null)
			{
				return;
			}
			textureObj = Obj;
			this.texLoaded = true;
			ResReadyNotify();
		}

		void ResReadyNotify()
		{
			// Loads that finish after Clear, or after the character has already been built, are
			// ignored.
			if (!making) {
				return;
			}
			if (this.meshLoaded && this.texLoaded && this.aniLoaded && this.nmlTexLoaded)
			{
				this.charGo = GameObject.Instantiate(meshObj, new Vector3(0.0f, 0.0f, 0.0f), Quaternion.identity) as GameObject;

				if (loadAni) {
					CharacterLoader.CopyAnimation(charGo, aniObj, "idle");
				}
			
				Texture tex = (textureObj as Texture);
				Texture nmlTex = (nmlTextureObj as Texture);
				MaterialModifier.ModifySkinnedMeshMaterial(
					this.charGo,
					(material => {
						// Every skinned-mesh material on the new object gets the self-illuminated
						// diffuse shader, white as its main colour and the loaded texture.
						material.shader = Shader.Find("Legacy Shaders/Self-Illumin/Diffuse");
						material.SetColor("Main Color",Color.white);
						material.mainTexture = tex;
					}));

				if (callback != null) {
					callback.Invoke( charGo, nmlTex != null );
				}

				// meshLoaded and texLoaded are reset only here, so a second Make waits for fresh
				// loads. nmlTexLoaded and aniLoaded are set again by Make itself.
				this.meshLoaded = false;
				this.texLoaded = false;
				this.aniLoaded = false;

				this.meshObj = null;
				this.aniObj = null;
				this.textureObj = null;
				this.nmlTextureObj = null;
				
				making = false;
			}
		}

		/// <summary>
		/// Setting making to false also stops any load that is still pending from building a
		/// character later.
		/// </summary>
		public void Clear()
		{
			if (this.charGo != null)
			{
				UnityEngine.Object.Destroy(this.charGo);
				this.charGo = null;
			}
			making = false;
		}
	}
}
