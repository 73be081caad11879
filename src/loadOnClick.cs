/*
 * Loads the scene whose build index the caller passes in.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class loadOnClick : MonoBehaviour
{
    public void Load(int index){
        SceneManager.LoadScene(index);
    }
}
