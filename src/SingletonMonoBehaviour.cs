/*
 * Base for components meant to exist once: Instance lazily finds and caches the scene object of
 * type T, logging an error if there is none. Awake destroys the GameObject of any copy that is not
 * that cached instance.
 */
using UnityEngine;

public abstract class SingletonMonoBehaviour<T> : MonoBehaviour
    where T : MonoBehaviour
{
    protected SingletonMonoBehaviour()
    {
    }

    #region Singleton

    private static T instance = null;

    public static T Instance
    {
        get
        {
            if (instance == null)
            {
                instance = (T)FindObjectOfType(typeof(T));
                if (instance == null)
                {
                    Debug.LogError(typeof(T) + "is nothing");
                }
            }

            return instance;
        }
    }

    protected void Awake()
    {
        CheckInstance();
    }

    protected bool CheckInstance()
    {
        if (this == Instance)
            return true;

        // Destroys the whole GameObject, not just this component.
        Destroy(this.gameObject);
        return false;
    }

    #endregion
}
