/*
 * Represents one board line. At start, a line with a single CounterS in dads is pre-marked black
 * and counted if the saved bordes is 1, the default. Hovering shows the current player's colour
 * and fades its red while over. Clicking an unmarked line counts it on each parent, records the
 * turn as owner and keeps that colour. It also sets youdidit for Gamecontroller and stretches its
 * z scale.
 */
using System.Collections.Generic;
using UnityEngine;

public class Rallita : MonoBehaviour
{
    public Renderer rend;
    public Color inicialcolor;
    public bool marked;
    public int bordes;
    public List<CounterS> dads;
    public int owner;
    // Start is called before the first frame update
    void Start()
    {
        rend = GetComponent<Renderer>();
        inicialcolor = GetComponent<Renderer>().material.color;
       bordes = PlayerPrefs.GetInt("bordes", 1);
        if (dads.Count == 1 && bordes== 1)
        {
            marked = true;
            inicialcolor = Color.black;
            foreach (CounterS p in dads)
            {
                p.markedNeighbours++;
            }
            rend.material.color = inicialcolor;
        }

    }
    void OnMouseEnter() {
        
        rend.material.color = Gamecontroller.GC.rend.material.color;
    }
    void OnMouseOver() {
        rend.material.color -= new Color(.1f, 0, 0) * Time.deltaTime;
    }
    void OnMouseExit() {

        rend.material.color = inicialcolor;
    }
    void OnMouseDown() {
        
        if (marked == false) {
            foreach (CounterS p in dads)
            {
                p.markedNeighbours++;
            }
        
            owner = Gamecontroller.GC.turn;
            inicialcolor = Gamecontroller.GC.rend.material.color;
            Gamecontroller.GC.youdidit = true;
            // Example: owner 2 triples the z scale.
            transform.localScale = new Vector3(transform.localScale.x, transform.localScale.y, transform.localScale.z*(owner+1));
            marked = true;
            
        }
        

    }
}
