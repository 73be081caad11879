/*
 * Shows a message in the box while the player is inside the trigger, picked by the number key last
 * pressed and by earlier visits. A first visit in mode 1 raises count, a later mode-2 visit then
 * sets recieved, and a mode-3 visit after both activates fin.
 */
using UnityEngine;
using UnityEngine.UI;

public class email : MonoBehaviour
{
	public Text text;
	public GameObject box;
	public GameObject fin;
	public int count;
	public bool recieved;

	/// <summary>
	/// Mode 2 is the starting state; the key checks in Update change it.
	/// </summary>
	public int mode = 2;

    void Update()
    {
        if(Input.GetKeyDown("1")){
		    mode = 1;
	    } else if(Input.GetKeyDown("2")){
		    mode = 2;
	    } else if(Input.GetKeyDown("3")){
		    mode = 3;
	    }
    }
	
	void OnTriggerEnter(Collider other){
		if(other.gameObject.tag == "Player"){
			box.SetActive(true);
			
			if(mode == 1){
				// This class raises count only here and only once, so later mode-1 visits show the
				// other text.
				if(count == 0){
					count = count + 1;
					text.text = "You're anticipating an important email containing an important update. Should take a few days to come through.";
				} else {
					text.text = "Still no luck Elon. If only you could jump forward in time or something.";
				}
			} else if(mode == 2){
				if(count == 0){
					text.text = "Computer's bricked. If only you could go back in time to install that important patch.";
				} else {
					text.text = "Got it, now to just install it. Should take a few more days.";
					recieved = true;
				}
			} else if(mode == 3){
				if(count == 0){
					text.text = "Computer's truly bricked. If only you could go way back in time to install that important patch.";
				} else if(recieved){
					text.text = "Downloaded! Proceed to the exit.";
					fin.SetActive(true);
				} else {
					text.text = "You waited too long Elon, now it'll never work. If only you could go back and accept the email before it's too late!";
				}
			}
		}
	}
	
	void OnTriggerExit(Collider other){
		if(other.gameObject.tag == "Player"){
			box.SetActive(false);
		}
	}
}
