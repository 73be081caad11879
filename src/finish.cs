/*
 * Shows box once the player enters this trigger; nothing here hides it again.
 */
using UnityEngine;

public class finish : MonoBehaviour
{
	public GameObject box;
	
	void OnTriggerEnter(Collider other){
		if(other.gameObject.tag == "Player"){
			box.SetActive(true);
		}
	}
}
