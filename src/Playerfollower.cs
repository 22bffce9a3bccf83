using UnityEngine;

public class Playerfollower : MonoBehaviour
{
 
	public GameObject sigueme;
	
	public float ypot;
	public float zpot;
	// Use this for initialization
	void Start ()
    {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
		// Closes 1/25 of the gap to the offset target each frame, so the follow speed depends on
		// frame rate.
		transform.position +=(sigueme.transform.position + new Vector3 (0, ypot, zpot) - transform.position)/25;
	}
}
