/*
 * Maps equipment ids to suits and works out which suit bonuses an equipment list earns.
 * InitSuitInfo fills the lookup tables. CreateSuitCountMap counts distinct pieces per suit from a
 * packed array read four ints at a time. GetAttachments and GetPassiveSpells index each suit's
 * bonus arrays by piece count minus two, so a suit gives nothing below two pieces.
 */
using System.Collections.Generic;
using UnityEngine;

namespace VALRORIO.Configs {
  public class EquipSuitManager {
    private Dictionary<int, int> equipSuitMap = new Dictionary<int, int>();
    private Dictionary<int, AttachmentConfig[]> suitAttrs = new Dictionary<int, AttachmentConfig[]>();
    private Dictionary<int, int[][]> suitPassiveSpells = new Dictionary<int, int[][]>();

    public EquipSuitManager() {
    }

    /// <summary>
    /// Entry k of attachments or passiveSkills applies at k+2 pieces. A later suit that lists the
    /// same equipment takes over its mapping.
    /// </summary>
    public void InitSuitInfo(int suitId, List<int> equips, AttachmentConfig[] attachments, int[][] passiveSkills) {
      suitAttrs[suitId] = new AttachmentConfig[equips.Count - 1];
      foreach (var equip in equips) {
        equipSuitMap[equip] = suitId;
      }
      suitAttrs[suitId] = attachments;
      suitPassiveSpells[suitId] = passiveSkills;
    }

    public Dictionary<int, int> CreateSuitCountMap(int[] equips) {
      var suitCount = new Dictionary<int, int>();
      // Only every fourth int is an equipment id. An id already seen earlier is skipped, so
      // duplicates count once.
      for (int i = 0; i < equips.Length; i += 4) {
        var equipId = equips[i];
        var dup = false;
        for (int j = 0; j < i; j += 4) {
          if (equipId == equips[j]) {
            dup = true;
            break;
          }
        }
        if (dup) {
          continue;
        }

        int suitId;
        // Equipment with no suit is ignored.
        if (equipSuitMap.TryGetValue(equipId, out suitId)) {
          int pieceCount = 0;
          if (suitCount.TryGetValue(suitId, out pieceCount)) {
            suitCount[suitId] = pieceCount + 1;
          } else {
            suitCount[suitId] = 1;
          }
        }
      }

      return suitCount;
    }

    public List<AttachmentConfig> GetAttachments(int[] equipsInfo) {
      var suitCount = CreateSuitCountMap(equipsInfo);

      var attachments = new List<AttachmentConfig>();
      foreach (var kv in suitCount) {
        if (kv.Value > 1) {
          // Example: 3 pieces read index 1, so the suit's arrays must reach that index.
          var index = kv.Value - 2;
          AttachmentConfig[] configs;
          if (suitAttrs.TryGetValue(kv.Key, out configs)) {
            var config = configs[index];
            // A null entry means no attribute bonus at that piece count.
            if (config != null) {
              attachments.Add(config);
            }
          }
        }
      }
      return attachments;
    }

    public List<int> GetPassiveSpells(int[] equipsInfo) {
      var suitCount = CreateSuitCountMap(equipsInfo);
      var spells = new List<int>();
      foreach (var kv in suitCount) {
        if (kv.Value > 1) {
          var index = kv.Value - 2;
          int[][] configs;
          if (suitPassiveSpells.TryGetValue(kv.Key, out configs)) {
            // Every passive id at that tier is added; ids shared between suits appear more than
            // once.
            spells.AddRange(configs[index]);
          }
        }
      }
      return spells;
    }
  }
}
