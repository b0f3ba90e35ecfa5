/*
 * Spawns walking soldier figures at random intervals between neighbouring points of a position
 * array supplied by the caller. Start loads a warrior model and texture asynchronously and builds
 * from them a hidden template, soldierObj, and the spawn coroutine clones that template only once
 * it exists. Spawn may be called repeatedly: it swaps the positions array, which the running
 * coroutine reads on its next pass, and starts the coroutine only if none is running.
 */
using System.Collections;
using LittleEmpire2;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.Base.ResMgr;
using UnityEngine;
using LittleEmpire2.UnityEx;
using config;

public class CrusadeSoldierManager : MonoBehaviour {
  private const float MinGenDuration = 1;
  private const float MaxGenDuration = 2;
  private const int SoldierGID = 22000017;
  private const float SoldierScale = 12;

  private GameObject soldierObj;
  private Vector3[] spawnPositions;
  private readonly Vector3 SoldierOffset = new Vector3(0, 0.6f, 0);

  private bool coroutineLaunched = false;

  private void Start() {
    LoadSoldierResource(SoldierGID);
  }

  private void OnDestroy() {
    // Includes inactive children, so every CrusadeSoldier clone parented here is destroyed along
    // with the manager.
    foreach (var each in transform.GetComponentsInChildren<CrusadeSoldier>(true)) {
      Destroy(each.gameObject);
    }
  }

  public void Spawn(Vector3[] spawnPositions) {
    this.spawnPositions = spawnPositions;
    if (coroutineLaunched == false) {
      StartCoroutine(SpawnCoroutine());
      coroutineLaunched = true;
    }
  }

  IEnumerator SpawnCoroutine() {
    // Runs while at least two positions exist; setting null or a shorter array ends the loop and
    // clears coroutineLaunched, so a later Spawn starts it again.
    while (spawnPositions != null && spawnPositions.Length > 1) {
      yield return new WaitForSeconds(Random.Range(MinGenDuration, MaxGenDuration));
      if (soldierObj != null && spawnPositions != null && spawnPositions.Length > 1) {
        var fromIndex = Random.Range(0, spawnPositions.Length);
        int toIndex;
        // Picks an adjacent index: the two ends walk inward and any other index steps one either
        // way. For example, with 4 positions index 2 leads to 1 or 3, because the integer
        // Random.Range(0, 2) gives 0 or 1.
        if (fromIndex == 0)
          toIndex = 1;
        else if (fromIndex == spawnPositions.Length - 1)
          toIndex = spawnPositions.Length - 2;
        else
          toIndex = fromIndex + Random.Range(0, 2) * 2 - 1;

        var genSoldierObj = (GameObject)Instantiate(soldierObj);
        var soldier = genSoldierObj.AddComponent<CrusadeSoldier>();
        genSoldierObj.SetActive(true);
        genSoldierObj.transform.parent = transform;
        soldier.Walk(spawnPositions[fromIndex] + SoldierOffset, spawnPositions[toIndex] + SoldierOffset);
      }
    }
    coroutineLaunched = false;
  }

  private void LoadSoldierResource(int soldierGID) {
    var warriorConf = App.Game.ConfigureMgr.GetWarriorConf(soldierGID);
    if (warriorConf == null) {
      return;
    }

    var pieces = new LittleEmpire2.GameLogic.UI.FrameAssistantScript.ResourcePieces();

    // Called by both asset callbacks; it builds the template only when pieces reports ready.
    System.Action OnResourcePiecesReady = () => {
      if (pieces != null && pieces.IsReady) {
        var modelScale = warriorConf.uiSize * SoldierScale;

        soldierObj = (GameObject)Instantiate(pieces.MeshRes, Vector3.zero, Quaternion.Euler(0, warriorConf.uiDirection, 0));
        soldierObj.SetLayerRecursively(LayerMask.NameToLayer("Default"));
        soldierObj.transform.localScale = Vector3.one * modelScale;
        soldierObj.transform.parent = transform;
        soldierObj.transform.localPosition = new Vector3(0, 50 * modelScale, -5);

        LittleEmpire2.GameLogic.LogicObjs.MaterialModifier.ModifySkinnedMeshMaterial(soldierObj, (material) => {
          material.shader = Shader.Find("Custom/Unlit");
          // Dividing the channels by 255 gives a grey of about 0.62 with full alpha.
          material.color = new Color(158, 158, 158, 255) / 255;
          material.mainTexture = (Texture)pieces.TextureRes;
        });

        // Kept hidden as the template; SpawnCoroutine activates each clone.
        soldierObj.SetActive(false);
      }
    };

    var modelName = warriorConf.model + ".prefab";
    App.ResourceMgr.GetAsset(modelName, modelName, new ResListener((Object obj, string str) => {
      pieces.MeshRes = obj;
      OnResourcePiecesReady();
    }, string.Empty), false, 0, 0);

    var textureFilePath = warriorConf.texture;
    var textureKey = textureFilePath.Substring(0, 13);
    App.ResourceMgr.GetAsset(warriorConf.texture + ".png", textureKey + "_tex", new ResListener((Object obj, string str) => {
      pieces.TextureRes = obj;
      OnResourcePiecesReady();
    }, string.Empty), false, 0, 0);
  }
}
