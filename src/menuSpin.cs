/*
 * Turns the object each frame by sin(count) degrees on all three axes. Because count grows by 1
 * per frame, each turn swings between -1 and 1.
 */
using UnityEngine;

public class menuSpin : MonoBehaviour
{

	private float count = 0f;

    void Update(){
        float x = Mathf.Sin(count);
        transform.Rotate(x, x, x);
        count = count + 1;
    }
}
