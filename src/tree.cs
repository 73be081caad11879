/*
 * Gives the peach in mode 1 or 3 when the player enters the trigger and shows the matching text in
 * box. Mode 2 gives nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class tree : MonoBehaviour
{
	public Text text;
	public GameObject box;
	public GameObject fin;
	public int count;
	public bool recieved;

	public int mode = 2;
    void Update(){
        if(Input.GetKeyDown("1")){
		    mode = 1;
	    } else if(Input.GetKeyDown("2")){
		    mode = 2;
	    } else if(Input.GetKeyDown("3")){
		    mode = 3;
	    }
	    // This runs every frame, so fin turns active again even if something else hides it.
	    if(recieved){
            fin.SetActive(true);
	    }
    }
	
	void OnTriggerEnter(Collider other){
		if(other.gameObject.tag == "Player"){
			box.SetActive(true);
			
			if(mode == 1){
				text.text = "The peach tree is fully fresh and good. You retrieve the peach.";
				recieved = true;
			} else if(mode == 2){
				text.text = "The peach tree has died from exhaustion, perhaps try again another time.";
			} else if(mode == 3){
				text.text = "The tree has been rejuvenated by GMO and the wonders of modern farming. You retrieve the peach.";
				recieved = true;
			}
		}
	}
	
	void OnTriggerExit(Collider other){
		if(other.gameObject.tag == "Player"){
			box.SetActive(false);
		}
	}
}
