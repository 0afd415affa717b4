using UnityEngine;

/// <summary>
/// Base of the scene's managers. Instance is the scene's live T, or a new object carrying one
/// when the scene has none. Once applicationIsQuitting is set, Instance gives null, so nothing new
/// is made while the scene goes down.
/// </summary>
public class Singleton<T> : MonoBehaviour where T : MonoBehaviour
{
    private static T instance;
    public static bool applicationIsQuitting = false;

    public static T Instance
    {
        get
        {
            if (applicationIsQuitting)
            {
                return null;
            }
            if (instance == null)
            {
                instance = FindObjectOfType<T>();
                if (instance == null)
                {
                    instance = new GameObject(typeof(T).Name).AddComponent<T>();
                }
            }
            return instance;
        }
    }
}
