using UnityEngine;

public class camControl : MonoBehaviour
{
	public GameObject player;

	private Vector3 offset;

	// Start is called before the first frame update
	void Start()
	{
		// The offset is captured once, so the camera keeps the starting distance and angle to the
		// player for the whole scene.
		offset = transform.position - player.transform.position;
	}
    
	/// <summary>
	/// LateUpdate runs after the physics and Update steps have moved the player, so the camera
	/// follows without lagging a frame.
	/// </summary>
	void LateUpdate(){
		transform.position = player.transform.position + offset;
	}
}
