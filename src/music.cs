using UnityEngine;

public class music : MonoBehaviour
{
	public GameObject target;
	private volume vol;

    // Start is called before the first frame update
    void Start()
    {
        target = GameObject.Find("AudioSettings");
        if(target == null){
            // Without an AudioSettings object, this music object is removed.
            Destroy(gameObject);
            return;
        }
        vol = target.GetComponent<volume>();
    }

    // Update is called once per frame
    void Update()
    {
        if(vol == null){
            return;
        }
        // Polled every frame, so slider changes apply at once.
        GetComponent<AudioSource>().volume = vol.Volume();
    }
    
}
