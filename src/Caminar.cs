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
	
	// Use this for initialization
	void Start ()
    {
		thisonerbg = GetComponent<Rigidbody> ();
	}
	
 	// Update is called once per frame
	void Update ()
    {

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
            thisonerbg.velocity = new Vector3(thisonerbg.velocity.x, thisonerbg.velocity.y, (float)maxspd);
        }
        if (thisonerbg.velocity.z < -maxspd)
        {
            thisonerbg.velocity = new Vector3(thisonerbg.velocity.x, thisonerbg.velocity.y, -maxspd);
        }

        if (Input.GetKeyDown("space"))
        {
            // A jump is allowed only when vertical speed is exactly zero.
            if (thisonerbg.velocity.y == 0)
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
