/*
 * Loads nothing: it hands the GameObject carried in the param to the owner as its Go. The base
 * constructor still creates and initiates the LogicObj.
 */
using UnityEngine;

namespace LittleEmpire2.GameLogic.LogicObjs
{
    public sealed class LogicObjFakeLoader : LogicObjLoader
    {
        public LogicObjFakeLoader(long guid, int type)
            : base(guid, type)
        {
        }

        public override void Load(LoaderParam param)
        {
            SingleObjectFakeLoaderParam p = param as SingleObjectFakeLoaderParam;
            owner.Go = p.obj;
        }
    }
}
