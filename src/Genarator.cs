/*
 * Lays out a grid of lineas copies as children, (height+1) rows of (width+1), from the saved Width
 * and Height (default 5), stepping by twice the prefab's x scale rightwards and downwards; 5 by 5
 * gives 36 copies.
 */
using UnityEngine;

public class Genarator : MonoBehaviour
{
    public GameObject lineas;
    public float xpo;
    public float ypo;
    public int width; public  int height;
    // Start is called before the first frame update
    void Start()
    {
        width = PlayerPrefs.GetInt("Width", 5);
        height = PlayerPrefs.GetInt("Height", 5);
       
        
        
       for (int a = 0; a < height+1; a++) {
            for (int b = 0; b < width+1; b++)
            {
                Instantiate(lineas, (transform.position + new Vector3(xpo, ypo, -.1f)), transform.rotation, transform);
                xpo += lineas.transform.localScale.x * 2f;
            }
            ypo -= lineas.transform.localScale.x*2f;
            xpo = 0f;
        }
      
    }

    // Update is called once per frame
    void Update()
    {
        
    }

   
}
