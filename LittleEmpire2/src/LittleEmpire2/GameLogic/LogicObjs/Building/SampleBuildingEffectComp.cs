using UnityEngine;

namespace LittleEmpire2.GameLogic.LogicObjs.Building
{
    /// <summary>
    /// A look of a city building that its states switch on and off: while enabled, its prefab
    /// stands on the building's model.
    /// </summary>
    public abstract class SampleBuildingEffectComp : LogicObjComp
    {
        private GameObject effect;

        protected abstract string PrefabName { get; }

        protected override void OnResLoaded(GameObject go)
        {
            if (enabled) Show();
        }

        void OnEnable()
        {
            Show();
        }

        void OnDisable()
        {
            if (effect != null)
            {
                Destroy(effect);
                effect = null;
            }
        }

        private void Show()
        {
            if (effect != null || OwnerGo == null) return;
            effect = Object.Instantiate(Resources.Load(PrefabName)) as GameObject;
            if (effect == null) return;
            effect.transform.parent = OwnerGo.transform;
            effect.transform.localPosition = Vector3.zero;
        }
    }
}
