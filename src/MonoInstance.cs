/*
 * Gives each subclass T its own static instance, set by the most recent Awake.
 */
using UnityEngine;

public class MonoInstance<T> : MonoBehaviour where T : MonoInstance<T>
{
    protected virtual void Awake()
    {
        MonoInstance<T>.instance = (T)this;
    }

    public static T instance;
}
