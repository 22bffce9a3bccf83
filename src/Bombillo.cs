/*
 * Pushes its 2D body sideways by the horizontal axis times spd each physics step, and while
 * touching escritorio sets tocandoescritorio and shows botonescritorio.
 */
using UnityEngine;

public class Bombillo : MonoBehaviour
{
    public GameObject botonescritorio;
    public GameObject escritorio;
    public float xpot;
	public float spd;
    public float ypot;
    public bool tocandoescritorio;
    Rigidbody2D thisonerbg;
	// Use this for initialization
	void Start ()
    {
        thisonerbg = GetComponent<Rigidbody2D>();
	}

    void FixedUpdate()
    {
        float movex = Input.GetAxis("Horizontal");
        // Left times negative spd points right, so positive input pushes right.
        thisonerbg.AddForce(Vector2.left * -spd * movex);
    }

    private void OnCollisionStay2D(Collision2D collision) {
       if (collision.gameObject == escritorio) {
            tocandoescritorio = true;
            botonescritorio.SetActive(true);
        }
    }
}
