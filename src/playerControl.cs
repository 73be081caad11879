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

    // FixedUpdate is called once per physics step
    void FixedUpdate()
    {
        // Force is added every physics step, so the push does not depend on frame rate; speed scales it.
        float h = Input.GetAxis("Horizontal");
	    float v = Input.GetAxis("Vertical");
	    Vector3 movement = new Vector3(h, 0.0f, v);
	    rb.AddForce(movement * speed);
    }
}
