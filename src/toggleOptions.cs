/*
 * Each call to Toggle flips target between active and inactive, going by activeSelf.
 */
using UnityEngine;

public class toggleOptions : MonoBehaviour
{

	public GameObject target;

    public void Toggle(){
        if(target.activeSelf == false) {
            target.SetActive(true);
        } else {
            target.SetActive(false);
        }
    }
}
