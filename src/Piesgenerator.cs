/*
 * Moves this object at spd units per second toward an object tagged Izquierda or Derecha, picked
 * by a Random.Range test whenever modopies is 1. Once it is more than zpopiesdie behind the
 * Player-tagged object on z, it is placed at the player's position plus (xpopiesnew, 0,
 * zpopiesnew), and a new target is picked next frame.
 */
using UnityEngine;

public class Piesgenerator : MonoBehaviour
{
    public GameObject elelegido;
    public GameObject movetohere;
    public int xpopiesnew = 10;
    public int zpopiesnew = 10;
    public int zpopiesdie = 10;
    int modopies = 1;
    public float spd = .1f;
	// Use this for initialization
    void Start()
    {
        elelegido = GameObject.FindWithTag("Player");
    }

	void Update () {
        if (movetohere)
        {
            transform.position = Vector3.MoveTowards(transform.position, movetohere.transform.position, Time.deltaTime * spd);
        }
       
        if (modopies == 1) {
            if (Random.Range(1, -1) > 0)
            {
                movetohere = GameObject.FindWithTag("Izquierda");
            }
            else {
                movetohere = GameObject.FindWithTag("Derecha");
            }
            modopies = 0;
           
        }
        if (transform.position.z < elelegido.transform.position.z - zpopiesdie)
        {
            Redistribution();
            modopies = 1;
        }
    }
    void Redistribution()
    {

        transform.position = elelegido.transform.position + new Vector3(xpopiesnew, 0, zpopiesnew);
    }
}
