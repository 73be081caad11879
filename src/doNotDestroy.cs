/*
 * Keeps this object alive across scene loads instead of unloading it.
 */
using UnityEngine;

public class doNotDestroy : MonoBehaviour
{
    void Awake(){
	    DontDestroyOnLoad(transform.gameObject);
    }
}
