using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Analytics;

/// <summary>
/// Tallies answers to a survey of 15 questions with four options each. Every button press records
/// one answer and moves to the next question.
/// </summary>
public class Encuestas : MonoBehaviour
{
  public   List<int> ultimos;
  int cuestion;
    int encuesta;
    public int[] a = new int[10]; public int[] b = new int[10]; public int[] c = new int[10]; public int[] d = new int[10];
    public int an; public int bn; public int cn; public int dn;
    public Text atxt; public Text btxt; public Text ctxt; public Text dtxt;
    public Text cuestiontxt;
    public Text encuestaTXT;

    // Use this for initialization
    void Start()
    {
        // Start replaces the 10-slot arrays with 15 slots, matching the wrap at 15 in Update.
        a = new int[15]; b = new int[15]; c = new int[15]; d = new int[15];
     

    }

    // Update is called once per frame
    void Update()
    {
        // After the fifteenth answer the question index returns to zero and the survey counter
        // goes up by one.
        if(cuestion >= 15) {
            cuestion = 0;
            encuesta++;
        }

        // Each shown count is the tally for the current question minus its offset field, so a
        // nonzero offset shifts what is displayed.
        atxt.text = "a = " + (a[cuestion]- an).ToString();
        btxt.text = "b = " + (b[cuestion] - bn).ToString();
        ctxt.text = "c = " + (c[cuestion] - cn).ToString();
        dtxt.text = "d = " + (d[cuestion] - dn).ToString();
        encuestaTXT.text = "encuesta" + encuesta.ToString() ;
        cuestiontxt.text = "pregunta = " + (cuestion + 1).ToString();
    }
    public void A()
    {
        a[cuestion]++;
        // This stores which option was chosen, so Delet can take its tally back.
        ultimos.Add(0);
        cuestion++;
    }
    public void B()
    {
        b[cuestion]++;
        ultimos.Add(1);
        cuestion++;


    }
    public void C() {
        c[cuestion]++;
        ultimos.Add(2);
        cuestion++;

    }
    public void D() {
        d[cuestion]++;
        ultimos.Add(3);
        cuestion++;
    }
    public void Delet()
    {
        // This steps back one question and takes back the tally of the answer given there. Right
        // after a survey wraps, that is the last question of the survey before.
        if (cuestion == 0 && encuesta > 0)
        {
            cuestion = 15;
            encuesta--;
        }
        if (cuestion > 0)
        {
            cuestion--;
            int last = ultimos[ultimos.Count - 1];
            if (last == 0) a[cuestion]--;
            if (last == 1) b[cuestion]--;
            if (last == 2) c[cuestion]--;
            if (last == 3) d[cuestion]--;
        }
        if (ultimos.Count > 0)
            ultimos.RemoveAt(ultimos.Count - 1);
    }
  
}
