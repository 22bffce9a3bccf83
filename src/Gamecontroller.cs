/*
 * Runs turns for a shared board game. It reads the player count and names from PlayerPrefs and
 * gives each player a random colour. Its own renderer shows the current player's colour, which the
 * board lines copy. A line click sets youdidit, and the next left-button release spends one
 * movement. When no movements remain, the turn passes on. It also pans and zooms the main camera,
 * and Awake keeps one instance in the static GC.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Analytics;

public class Gamecontroller : MonoBehaviour
{
    public GameObject objcuadradito;
    public Camera cam;
    public Text txtturn;
    public static Gamecontroller GC = null;
    public List<string> playersnames;
    public Color[] playerscolors;
    public float zoomspd = 1;
    public int npl = 1;
    public int markedscuares;
    public int[] scores;
    public int spd;
    public Renderer rend;
    public int turn;
    public bool youdidit;
    public int movements;
   
    
    private void Awake()
    {

        if (GC == null)
        {
            GC = this;

        }
        else if (GC != this)
        {
            Destroy(gameObject);
        }
      
   

    }


    // Start is called before the first frame update
    void Start()
    {
        // Names are read under keys "0", "1" and so on, up to nplayers, with a fixed default when
        // a key is missing; npl then follows the list length.
        for (int a = 0; a < PlayerPrefs.GetInt("nplayers", 2); a++) {
            playersnames.Add(PlayerPrefs.GetString(a.ToString(), "hola") );
            
        }
        cam = Camera.main;
        rend = GetComponent<Renderer>();
        npl = playersnames.Count;
       
        playerscolors = new Color[playersnames.Count];
     scores = new int[playersnames.Count];
        for (int a = 0; a < playersnames.Count; a++) {
         
            float r = Random.Range(0f, 1f);
            float g = Random.Range(0f, 1f);
            float b = Random.Range(0f, 1f);
            playerscolors[a] = new Color(r,g,b);
          
        }
    
      
    }

    
 
    void Update()
    {
        txtturn.text = "Player " + (turn + 1);
        // Clamping comes before the scroll change, so one frame's zoom can leave the range; the
        // next frame pulls it back to 1..25.
        cam.orthographicSize = Mathf.Clamp(cam.orthographicSize, 1, 25);
        if (Input.GetMouseButton(2)) {

            cam.transform.position -= new Vector3(Input.GetAxis("Mouse X")*spd*Time.deltaTime, 0);
            cam.transform.position -= new Vector3(0, Input.GetAxis("Mouse Y") * spd * Time.deltaTime);
        }
        if (Input.GetAxis("Mouse ScrollWheel") > 0) {
            cam.orthographicSize -= zoomspd;
        }
        if (Input.GetAxis("Mouse ScrollWheel") < 0)
        {
            cam.orthographicSize += zoomspd;
        }
        movements = Mathf.Clamp(movements, 0, 2);
        rend.material.color = playerscolors[turn];
        if (Input.GetMouseButtonUp(0) && youdidit) {
            youdidit = false;
            movements--;
        }
        // Example: with one movement left, a line click and its release bring movements to 0, so
        // turn rises and the next player gets 1; past the last player, turn wraps to 0.
        if (movements<= 0)
        {
            turn++;
            movements = 1;
        }
        if (turn>= npl) {

            turn = 0;
        }



    }
    private void OnDestroy()
    {
        // Clearing GC only when it is this instance keeps a destroyed duplicate from emptying the
        // reference.
        if (GC == this) {
   
            GC = null;
        }
    }
    public void Menu()
    {

        SceneManager.LoadScene("Menu");
    }
}
