/*
 * Holds the slider's last value. It stays 1 until OnChange reads a new value from the slider.
 */
using UnityEngine;
using UnityEngine.UI;

public class volume : MonoBehaviour
{
	public Slider volumeSlider;
	
	private float v = 1.0f;

    public void OnChange(){
        v = volumeSlider.value;
    }
    
    public float Volume(){
        return v;
    }
}
