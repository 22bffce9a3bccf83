using UnityEngine;

/// <summary>
/// Rigidbody walker with WASD force, a space jump and a per-axis speed cap.
/// </summary>
public class Caminar : MonoBehaviour
{
	public float spd;
	public float spdjump;
	public int maxspd;
	public Rigidbody thisonerbg;
	bool jump;
	
	// Use this for initialization
	void Start ()
    {
		thisonerbg = GetComponent<Rigidbody> ();
	}
	
 	// Update is called once per frame
	void Update ()
    {
        // Key presses are read every frame; FixedUpdate may not run in the frame of the press.
        if (Input.GetKeyDown("space"))
        {
            jump = true;
        }
	}
 
 	void FixedUpdate()
    {
        // Each of x and z is capped on its own, so diagonal speed can reach about 1.41 times
        // maxspd.
        if (thisonerbg.velocity.x > maxspd)
        {
            thisonerbg.velocity = new Vector3(maxspd, thisonerbg.velocity.y, thisonerbg.velocity.z); 
        }
        if (thisonerbg.velocity.x < -maxspd)
        {
            thisonerbg.velocity = new Vector3(-maxspd, thisonerbg.velocity.y, thisonerbg.velocity.z);
        }
        if (thisonerbg.velocity.z > maxspd)
        {
            thisonerbg.velocity = new Vector3(thisonerbg.velocity.x, thisonerbg.velocity.y, maxspd);
        }
        if (thisonerbg.velocity.z < -maxspd)
        {
            thisonerbg.velocity = new Vector3(thisonerbg.velocity.x, thisonerbg.velocity.y, -maxspd);
        }

        if (jump)
        {
            jump = false;
            // A jump is allowed only when vertical speed is about zero, as it is on the ground.
            if (Mathf.Abs(thisonerbg.velocity.y) < 0.01f)
            {
               thisonerbg.AddForce(Vector3.up * spdjump);
            }
          
        }
        if (Input.GetKey ("a"))
        {
            thisonerbg.AddForce(Vector3.left * spd);
		}
		if (Input.GetKey ("d"))
        {
            thisonerbg.AddForce(Vector3.right * spd);
		}
        if (Input.GetKey("w"))
        {
            thisonerbg.AddForce(Vector3.forward * spd);
        }
        if (Input.GetKey("s"))
        {
            thisonerbg.AddForce(Vector3.back * spd);
        }
    }


}
