/*
 * Keys 1 to 3 switch between three objects and their matching texts, so only one of a, b and c is
 * active at a time. Start shows b and words2.
 */
using UnityEngine;
using UnityEngine.UI;

public class timeManager : MonoBehaviour{
	
	public Text text;
	public GameObject a;
	public GameObject b;
	public GameObject c;
	public string words1 = "";
	public string words2 = "";
	public string words3 = "";
	
	void Start(){
		a.SetActive(false);
		b.SetActive(true);
		c.SetActive(false);
		text.text = words2;
	}
	
	/// <summary>
	/// Only one key counts per frame, checked in the order 1, 2, 3.
	/// </summary>
	void Update(){
		if(Input.GetKeyDown("1")){
			a.SetActive(true);
			b.SetActive(false);
			c.SetActive(false);
			text.text = words1;
		} else if(Input.GetKeyDown("2")){
			a.SetActive(false);
			b.SetActive(true);
			c.SetActive(false);
			text.text = words2;
		} else if(Input.GetKeyDown("3")){
			a.SetActive(false);
			b.SetActive(false);
			c.SetActive(true);
			text.text = words3;
		}
	}
}
