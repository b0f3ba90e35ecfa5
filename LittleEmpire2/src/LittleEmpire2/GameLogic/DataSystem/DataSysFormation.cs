/*
 * Saves, loads and deletes army formations as serialized PBViewLayout files under a per-user
 * folder, and turns layouts into FormationElement lists. A layout packs heroes in heroLayoutData
 * as groups of four numbers (server id, global id, column, row). It packs warriors in
 * warriorLayoutData as groups of three (global id, column, row). GenerateFormantionByActorList
 * builds a layout from the hero objects in the scene, SaveFormationToDisk writes it under index N
 * as formantionN.data, and LoadFormation reads it back.
 */
using System.Collections.Generic;
using System.IO;
using LittleEmpire2.Base.ResMgr;
using LittleEmpire2.GameLogic.LogicObjs;
using LittleEmpire2.GameLogic.UI;
using UnityEngine;
using view;

namespace LittleEmpire2.GameLogic.DataSystem
{
    public class FormationElement
    {
        /// <summary>
        /// Hero elements carry both ids; warrior elements have an ID of 0 and only the global id.
        /// </summary>
        public SelectCharacterIDs iddata;
        public int col;
        public int row;

        public FormationElement(SelectCharacterIDs IDs, int c, int r)
        {
            iddata = IDs;
            col = c;
            row = r;
        }
    }

    public class DataSysFormantion : DataSys
    {
        /// <summary>
        /// Component type id passed to GetComp to fetch each scene object's CharacterDataComp.
        /// </summary>
        private const int CharacterDataCompType = 200;
        private string formationStringResult;
        private readonly com.zenmera.ralrorex.DataModelSerializer serializer
            = new com.zenmera.ralrorex.DataModelSerializer();

        public DataSysFormantion(int id)
            : base(id)
        {
        }

        /// <summary>
        /// The path is LocalResPath + record/ + user id + /, and the folder is created on first
        /// use. The User data system and its ViewUser must already be loaded.
        /// </summary>
        public string GetLocalAccountFormationPath()
        {
            var userData = App.Game.DataSysMgr.GetDataSys((int)DataSysType.User) as DataSysUser;
            var path = ResourceMgr.LocalResPath + "record/" + userData.ViewUser.userInfo.id + "/";
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            return path;
        }

        /// <summary>
        /// A null formation is first generated from the current scene. The name is set on whichever
        /// layout is saved, and that same object is returned.
        /// </summary>
        public PBViewLayout SaveFormationToDisk(int formationIndex, bool updateCarriedHeros, PBViewLayout formation = null, string formatinName = "")
        {
            if (formation == null)
            {
                formation = GenerateFormantionByActorList();
            }
            formation.name = formatinName;
            var fileName = "formantion";

            // Index 2 gives formantion2.data.
            fileName = fileName + formationIndex + ".data";
            var fullPath = GetLocalAccountFormationPath() + fileName;

            // Serializing to memory before the try block means a serializer failure throws before
            // the file is opened.
            var memStrm = new MemoryStream(2048);
            serializer.Serialize(memStrm, formation);
            var data = memStrm.ToArray();
            FileStream fileStream = null;
            try
            {
                if (File.Exists(fullPath))
                {
                    // Truncate empties an existing file, so a shorter layout leaves no old bytes
                    // behind.
                    fileStream = new FileStream(fullPath, FileMode.Truncate);
                }
                else
                {
                    fileStream = new FileStream(fullPath, FileMode.OpenOrCreate);
                }
                fileStream.Write(data, 0, data.Length);
                fileStream.Flush();
                fileStream.Close();
            }
            catch (System.Exception)
            {
            }
            finally
            {
                // Closing here as well covers the case where Write or Flush threw. The catch above
                // swallows such errors, and the method carries on.
                if (fileStream != null)
                {
                    fileStream.Close();
                }
            }

            if (updateCarriedHeros)
            {
                //carryBuff warrior list.
                BattleResultFrame.carriedHeros.Clear();
                // A stride of 4 picks the server id of each hero group: 8 values give indices 0
                // and 4.
                for (var i = 0; i < formation.heroLayoutData.Count; i = i + 4)
                {
                    BattleResultFrame.carriedHeros.Add(formation.heroLayoutData[i]);
                }
            }

            return formation;
        }

        /// <summary>
        /// File.Delete does nothing when the file is absent, and the folder exists because
        /// GetLocalAccountFormationPath creates it.
        /// </summary>
        public void ClearFormationFromDisk(int formationIndex)
        {
            var fileName = "formantion";

            fileName = fileName + formationIndex.ToString() + ".data";
            var fullPath = GetLocalAccountFormationPath() + fileName;
            File.Delete(fullPath);
        }

        public PBViewLayout LoadFormation(int formationIndex)
        {
            var fileName = "formantion";

            fileName = fileName + formationIndex.ToString() + ".data";
            var fullPath = GetLocalAccountFormationPath() + fileName;
            // A missing file returns null. A read or deserialize error instead returns the empty
            // PBViewLayout created below, since the catch swallows it.
            if (!File.Exists(fullPath))
            {
                return null;
            }
            FileStream fileStream = null;
            var formation = new PBViewLayout();
            try
            {
                fileStream = new FileStream(fullPath, FileMode.OpenOrCreate);
                var data = new byte[fileStream.Length];
                fileStream.Read(data, 0, (int)fileStream.Length);
                var memStrm = new MemoryStream(data);

                // The as cast yields null if the deserializer returns some other type.
                formation = serializer.Deserialize(memStrm, null, typeof(PBViewLayout)) as PBViewLayout;
                fileStream.Flush();
                fileStream.Close();
            }
            catch (System.Exception)
            {
            }
            finally
            {
                if (fileStream != null)
                {
                    fileStream.Close();
                }
            }
            return formation;
        }

        /// <summary>
        /// Each list's length must be a multiple of its stride (3 for warriors, 4 for heroes), or
        /// the index reads go past the end. Example: warriorLayoutData [7, 2, 5] gives one element
        /// with global id 7 at column 2, row 5 and ID 0.
        /// </summary>
        public List<FormationElement> ParseDataToFormationList(PBViewLayout formation)
        {
            var elems = new List<FormationElement>();
            var warriorData = formation.warriorLayoutData;
            var heroElems = formation.heroLayoutData;
            for (var i = 0; i < warriorData.Count; i = i + 3)
            {
                elems.Add(new FormationElement(new SelectCharacterIDs(0, warriorData[i]), warriorData[i + 1], warriorData[i + 2]));
            }
            for (var i = 0; i < heroElems.Count; i = i + 4)
            {
                elems.Add(new FormationElement(new SelectCharacterIDs(heroElems[i], (int)heroElems[i + 1])
                    , (int)heroElems[i + 2], (int)heroElems[i + 3]));
            }
            return elems;
        }

        public PBViewLayout GenerateFormantionByActorList()
        {
            var formation = new PBViewLayout();
            formation.heroLayoutData.Clear();
            formation.warriorLayoutData.Clear();

            // Only objects of logic type OT_TEMP_WARRIOR whose CharacterDataComp marks them as my army and as
            // heroes are saved; warriorLayoutData is left empty.
            var logicList = App.Game.LogicSceneMgr.GetLogicObjsByType(LogicObjTypeID.OT_TEMP_WARRIOR);
            foreach (var logicObj in logicList)
            {
                var heroData = logicObj.GetComp(CharacterDataCompType) as CharacterDataComp;
                if (null != heroData && heroData.isMyArmy && heroData.IsHero)
                {
                    // Adds four values per hero, matching the stride that ParseDataToFormationList
                    // and SaveFormationToDisk read. LeftGrid and TopGrid are truncated to int.
                    formation.heroLayoutData.Add(heroData.ServerId);
                    formation.heroLayoutData.Add(heroData.Type);
                    formation.heroLayoutData.Add((int)heroData.LeftGrid);
                    formation.heroLayoutData.Add((int)heroData.TopGrid);
                }
            }
            return formation;
        }
    }
}
