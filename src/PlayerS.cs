/*
 * Drives an animated 2D character. Key presses fire Animator triggers and keep the last direction
 * key in caminar, and any 2D collision fires "en el piso". The public Jump and Caminar methods
 * push the body up or step it sideways.
 */
using UnityEngine;

public class PlayerS : MonoBehaviour
{
    public Animator animperson;
  
    public GameObject piso;
    public string caminar;
   public Rigidbody2D rbd2;
    public int hpot;
    public int vpot;
    public int spd;
    public int upforce;
   
    private void OnCollisionEnter2D(Collision2D collision)
    {
        animperson.SetTrigger("en el piso");
    }

   public void Jump()
    {
        rbd2.AddForce(Vector2.up*upforce);
    }

    public void Caminar()
    {
       

        if (caminar == "a")
        {
            transform.rotation = Quaternion.identity;
            animperson.SetTrigger("caminar");
          hpot -= spd;
            
      
            
        }
        else
        {
            transform.rotation = new Quaternion(0,180,0, 0);
            animperson.SetTrigger("caminar");
            hpot+= spd;
          

        }
        // Position is set from the stored hpot and vpot, not read back, so a step starts from the
        // last hpot, not from where physics left the body; with spd 1 and hpot 0, an "a" step
        // gives x -1.
        transform.position = new Vector2(hpot, vpot);
    }
    // Start is called before the first frame update
    void Start()
    {
        animperson = GetComponent<Animator>();
        rbd2 = GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {
        

        if (Input.GetKeyDown("space"))
        {
            animperson.SetTrigger("saltar");
        }
        if (Input.GetKeyDown("a"))
        {
            caminar = "a";
            animperson.SetTrigger("caminar");   
        }
        if (Input.GetKeyDown("d"))
        {
            caminar = "d";
            animperson.SetTrigger("caminar");
        }
    }
}
