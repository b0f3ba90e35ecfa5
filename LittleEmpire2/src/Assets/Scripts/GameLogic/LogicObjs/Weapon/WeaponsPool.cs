/*
 * Keeps a single shared pool of WeaponComp objects for weapon actions. Fetch picks the flight
 * resource name from the skill config, reuses a queued component if one is still alive, or else
 * instantiates the "WeaponObj" prefab. It then initiates and activates the weapon. Recycle hides a
 * weapon and queues it for the next Fetch, and Clear destroys everything still queued.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using LittleEmpire2.GameLogic.LogicObjs;
using LittleEmpire2;
using VALRORIO.Actions;

namespace Assets.Scripts.GameLogic.LogicObjs.Weapon
{
    class WeaponsPool//武器对象池
    {
        private Queue<WeaponComp> weapons = new Queue<WeaponComp>();

        private WeaponsPool()
        { 
        }

        public static readonly WeaponsPool Instance = new WeaponsPool();

        public WeaponComp Fetch(WeaponAction action)
        {
            // This default name is used when the spell type is 0, or when the skill config has an
            // empty flyEffect.
            string weaponResName = "imageBall";
            config.PBSkillConf skillConf = App.Game.ConfigureMgr.GetSkillConf(action.SpellConfig.type);
            if (action.SpellConfig.type != 0)
            {
                // For a non-zero spell type with no skill config, Fetch returns null before
                // touching the queue, so callers must handle a null weapon.
                if (skillConf == null)
                    return null;
                if (!string.IsNullOrEmpty(skillConf.flyEffect))
                    weaponResName = skillConf.flyEffect;
            }

            WeaponComp weapon = null;
            // Entries that compare equal to null (Unity objects destroyed elsewhere) are dequeued
            // and dropped. The loop stops at the first live one.
            while (weapons.Count > 0)
            {
                weapon = weapons.Dequeue();
                if (weapon != null)
                {
                    weapon.enabled = true;
                    break;
                }
            }

            if (weapon == null)
            {
                UnityEngine.Object prefab = Resources.Load("WeaponObj");
                GameObject go = GameObject.Instantiate(prefab) as GameObject;
                weapon = go.GetComponent<WeaponComp>();
                // The component is added when the prefab lacks it, so the new GameObject always
                // yields a WeaponComp.
                if (weapon == null)
                    weapon = go.AddComponent<WeaponComp>();
            }

            weapon.Initiate(action, weaponResName);
            weapon.gameObject.SetActive(true);
            return weapon;
        }
		
		public void Recycle(WeaponComp weapon)
        {
            // The weapon is deactivated before queueing, so a pooled weapon stays hidden until
            // Fetch initiates and reactivates it.
            weapon.gameObject.SetActive(false);
            weapons.Enqueue(weapon);
		}

		public void Clear()
		{
			foreach (var weapon in weapons)
			{
                if (weapon != null)
                    GameObject.Destroy(weapon.gameObject);
			}
			weapons.Clear();
		}
    }
}
