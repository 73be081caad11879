using UnityEngine;

public class playerControl : MonoBehaviour
{

	public float speed;
	
	private Rigidbody rb;

    // Start is called before the first frame update
    void Start()
    {
	    rb = GetComponent<Rigidbody>();
    }

    // Update is called once per frame
    void Update()
    {
        // Force is added every rendered frame, so the push grows with frame rate; speed scales it.
        float h = Input.GetAxis("Horizontal");
	    float v = Input.GetAxis("Vertical");
	    Vector3 movement = new Vector3(h, 0.0f, v);
	    rb.AddForce(movement * speed);
    }
}
