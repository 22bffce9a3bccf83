using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One square of the board. It joins the four lines around it, and when all four are claimed it
/// takes the colour of the player on turn, who scores and moves again.
/// </summary>
public class CounterS : MonoBehaviour
{
    public int markedNeighbours;
    bool closed;

    void Start()
    {
        // The lines closer to the centre than the side of the square are its sides. A piece on the
        // outer row or column has fewer than four, and is no square.
        List<Rallita> sides = new List<Rallita>();
        foreach (Rallita r in FindObjectsOfType<Rallita>())
        {
            if (Vector3.Distance(r.transform.position, transform.position) < transform.localScale.x)
            {
                sides.Add(r);
            }
        }
        if (sides.Count == 4)
        {
            foreach (Rallita r in sides)
            {
                r.dads.Add(this);
            }
        }
    }

    void Update()
    {
        if (markedNeighbours >= 4 && !closed)
        {
            closed = true;
            GetComponent<Renderer>().material.color = Gamecontroller.GC.rend.material.color;
            Gamecontroller.GC.scores[Gamecontroller.GC.turn]++;
            Gamecontroller.GC.markedscuares++;
            // The player who closed it moves again.
            Gamecontroller.GC.movements++;
        }
    }
}
