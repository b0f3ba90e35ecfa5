/*
 * Generic MonoBehaviour singleton base. Instance returns the cached T if there is one, otherwise
 * the first T found in the scene. If none exists, it creates a new GameObject named "_" plus the
 * type name, adds a T to it and keeps it across scene loads with DontDestroyOnLoad.
 */
using UnityEngine;

namespace LittleEmpire2.GameLogic.UI
{
    public class Singleton<T> : MonoBehaviour where T : MonoBehaviour {

        private static T mInstance;
        
        private static object mLock = new object();

        private static bool applicationIsQuitting = false;

        public static T Instance {
          get {
            if (applicationIsQuitting) {
              return null;
            }
 
            lock(mLock)
            {
                if (mInstance == null)
                {
                    mInstance = (T)FindObjectOfType(typeof(T));
 
                    // When more than one T exists, the first one found is cached and returned
                    // without creating anything.
                    if (FindObjectsOfType(typeof(T)).Length > 1)
                    {
                        return mInstance;
                    }
 
                    if (mInstance == null)
                    {
                        GameObject singleton = new GameObject();
                        mInstance = singleton.AddComponent<T>();
                        singleton.name = "_" + typeof(T).ToString();
 
                        DontDestroyOnLoad(singleton);
                    }
                }
                return mInstance;
            }
       }
     }

    public void OnDestroy() {
      // Destroying any instance sets this per-type flag, after which Instance returns null for
      // every later call on that T.
      applicationIsQuitting = true;
      }
    }
}
