/*
 * Holds the menu settings the board scene reads from PlayerPrefs: Width, Height, bordes and
 * nplayers. It also keeps enough player-name fields on the canvas for the chosen count. UI
 * callbacks set the fields, and Update writes bordes every frame. When the player count changes,
 * Update saves it and adds fields.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Analytics;

public class Menurallita : MonoBehaviour
{
    public GameObject pleyaname;
    Canvas canvas;
    public List<GameObject> namesspaces;
    public bool bordes;
    public int playersnumber = 2;
    public float py;
    public float xpo;
    public int pleya = 1;
    public int width; public int height; public int numplay;
    public float spacebtwlines;
    public void Bordersowned(bool a) {

        bordes = a;
    }
    public void LoadScuare()
    {
       
        SceneManager.LoadScene("Cuadraditou");
    }
    void Start()
    {
       canvas = FindObjectOfType<Canvas>();
        



    }
    public void Width(string wi) {
        // Empty or non-numeric input saves nothing.
        if (int.TryParse(wi, out width))
            PlayerPrefs.SetInt("Width",width);


    }
    public void Height(string he) {
        // On failure TryParse leaves height at 0, but the stored value is kept.
        if (int.TryParse(he, out height))
            PlayerPrefs.SetInt("Height", height);

    }
    public void Playersn(int pn) {
        // Option index 0 means two players.
        playersnumber = pn+2;
        
    }
    void Update()
    {
        if (bordes)
        {
            PlayerPrefs.SetInt("bordes", 1);
        }
        else {
            PlayerPrefs.SetInt("bordes", 0);
        }
        if (numplay!=playersnumber) {
            

            PlayerPrefs.SetInt("nplayers", playersnumber);
            Newpleya();
        }

    }
    void Newpleya()
    {
        // One name field a new player, under the canvas, one below the other.
        int difference = numplay - playersnumber;
        // Example: numplay 2 and playersnumber 4 give -2, so two fields are placed at rows 2 and
        // 3; a lower count adds none and only resets numplay.
        if (difference < 0)
        {
            for (int a = 0; a < Mathf.Abs(difference); a++)
            {
                namesspaces.Add(Instantiate(pleyaname, new Vector3(xpo, py - spacebtwlines * numplay), Quaternion.identity, canvas.transform));

                numplay++;
            }

        }
        numplay = playersnumber;
    }
}
