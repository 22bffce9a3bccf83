/*
 * Numbers each player-name field from the menu's shared pleya counter, labels it, and writes every
 * edit to PlayerPrefs for the game scene to read.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class InputfieldS : MonoBehaviour
{
    Menurallita menu;
    void Start()
    {
        text = GetComponentInChildren<Text>();
        menu = FindObjectOfType<Menurallita>();
        // Reading before the increment gives the first field 1, since pleya's initialiser is 1.
        pleya = menu.pleya;
        text.text = "player "+menu.pleya;
        menu.pleya++;
        inputField = GetComponent<InputField>();
        inputField.onValueChanged.AddListener(delegate { ValueChangeCheck(inputField.text); }) ;

    }
    Text text;
    int pleya;
    public InputField inputField;


    public void ValueChangeCheck(string a)
    {
        // The field labelled "player 1" saves the name the game reads for its first player, "0".
        PlayerPrefs.SetString((pleya - 1).ToString(), a);
        Debug.Log(PlayerPrefs.GetString((pleya - 1).ToString()));
    }
    private void OnDestroy()
    {
        menu.pleya--;
    }
}
