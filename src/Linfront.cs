/*
 * Sets a z rotation each frame from a vector in the xy plane. With look on, it uses the offset to
 * follower. With movetolook on, it uses this object's movement since the last recorded position.
 * If both are on and it has moved, the travel angle is written last and wins. A 3D collision
 * pauses the travel mode until the contact ends.
 */
using UnityEngine;

/// <summary>
/// Rotates around z to face either the follower's position or its own direction of travel.
/// </summary>
public class Linfront : MonoBehaviour
{

    public Vector3 currrentpo;
    public Vector3 lastpot;
	public GameObject follower;
	public float lm;
	public float alfa;
	public bool look;
    public bool movetolook;
	public bool lokkatmouse;
    bool rotating = true;
	// Use this for initialization
	void Start ()
    {
		
	}
	
	// Update is called once per frame
	void Update ()
    {

        if (look)
        {
            currrentpo = follower.transform.position - transform.position;
            // Length uses only x and y; any z difference is ignored.
            lm = Mathf.Sqrt(currrentpo.x * currrentpo.x + currrentpo.y * currrentpo.y);
            // Points on an axis match no branch and keep the previous angle. A follower at this
            // object's position gives zero length.
            if (currrentpo.x > 0 && currrentpo.y > 0)
            {
                // Asin spans only -90..90, so left-side points are mirrored: (-1, 1) gives 45 then
                // 135, (-1, -1) gives -45 then 225, and (1, -1) stays -45.
                alfa = Mathf.Asin(currrentpo.y / lm) * Mathf.Rad2Deg;
            }
            if (currrentpo.x < 0 && currrentpo.y > 0)
            {
                alfa = Mathf.Asin(currrentpo.y / lm) * -Mathf.Rad2Deg + 180;
            }
            if (currrentpo.x < 0 && currrentpo.y < 0)
            {
                alfa = Mathf.Asin(currrentpo.y / lm) * -Mathf.Rad2Deg + 180;
            }
            if (currrentpo.x > 0 && currrentpo.y < 0)
            {
                alfa = Mathf.Asin(currrentpo.y / lm) * Mathf.Rad2Deg;
            }
            transform.rotation = Quaternion.Euler(0, 0, alfa);

        }

        if (movetolook)
        {
            if (rotating)
            {
                // lastpot starts at its inspector value, so the first change measures travel from
                // there; it is updated only after a move, so the first rotation after a pause uses
                // the whole distance since.
                if (lastpot != transform.position)
                {
                    Vector3 travel = (transform.position - lastpot);
                    lm = Mathf.Sqrt(travel.x * travel.x + travel.y * travel.y);
                    if (travel.x > 0 && travel.y > 0)
                    {
                        alfa = Mathf.Asin(travel.y / lm) * Mathf.Rad2Deg;
                    }
                    if (travel.x < 0 && travel.y > 0)
                    {
                        alfa = Mathf.Asin(travel.y / lm) * -Mathf.Rad2Deg + 180;
                    }
                    if (travel.x < 0 && travel.y < 0)
                    {
                        alfa = Mathf.Asin(travel.y / lm) * -Mathf.Rad2Deg + 180;
                    }
                    if (travel.x > 0 && travel.y < 0)
                    {
                        alfa = Mathf.Asin(travel.y / lm) * Mathf.Rad2Deg;
                    }
                    transform.rotation = Quaternion.Euler(0, 0, alfa);
                    lastpot = transform.position;
                }
            }
        }
    }
    private void OnCollisionEnter(Collision collision)
    {
        rotating = false;
    }
    private void OnCollisionExit(Collision collision)
    {
        rotating = true;
    }
}
