/*
 * Closes the application when Quit is called; the editor ignores the request.
 */
using UnityEngine;

public class quitOnClick : MonoBehaviour
{
    public void Quit(){
        Application.Quit();
    }
}
