using UnityEngine;

/// <summary>
/// Takes a spawned effect away after its life time, which stops while the battle is frozen.
/// </summary>
public sealed class PoolDeleter : FreezableBehaviour, PersistentScript
{
    private float leftTime;

    public static void Active(GameObject go, float lifeTime)
    {
        PoolDeleter deleter = go.GetComponent<PoolDeleter>();
        if (deleter == null)
        {
            deleter = go.AddComponent<PoolDeleter>();
        }
        deleter.leftTime = lifeTime;
        deleter.enabled = true;
    }

    void Update()
    {
        if (frozen) return;
        leftTime -= Time.deltaTime;
        if (leftTime <= 0)
        {
            enabled = false;
            Destroy(gameObject);
        }
    }
}
