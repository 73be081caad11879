/*
 * Puts message in the box while the player is inside the trigger and clears the text on exit.
 */
using UnityEngine;
using UnityEngine.UI;

public class tutorial : MonoBehaviour
{
	public Text text;
	public GameObject box;
	public string message = "";
	
	void OnTriggerEnter(Collider other){
		if(other.gameObject.tag == "Player"){
			text.text = message;
			box.SetActive(true);
		}
	}
	
	void OnTriggerExit(Collider other){
		if(other.gameObject.tag == "Player"){
			box.SetActive(false);
			text.text = "";
		}
	}
}
