/*
 * Keeps one music object alive across scene loads: the first instance registers itself and
 * persists, and any later copy destroys itself in Awake.
 */
using UnityEngine;

public class Muzik : MonoBehaviour {

    private static Muzik instance = null;

    public static Muzik Instance
    {
        get { return Muzik.instance; }
    }

    void Awake()
    {
        if (instance != null && instance != this)
        {
            Destroy(this.gameObject);
            return;
        }
        else
        {
            instance = this;
        }
        DontDestroyOnLoad(this.gameObject);
    }

    void Update()
    {

    }

}
