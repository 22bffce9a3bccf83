using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

/// <summary>
/// Labels a player name field with the menu's current counter and saves edits under that counter as
/// a PlayerPrefs key.
/// </summary>
public class InputfieldS : MonoBehaviour
{
    Menurallita Mr;
    void Start()
    {
        text = GetComponentInChildren<Text>();
        Mr = FindObjectOfType<Menurallita>();
        text.GetComponent<Text>().text = "player "+Mr.pleya;
        // Each new field raises the shared counter, and destroying it lowers the counter again.
        Mr.pleya++;
        inputField = GetComponent<InputField>();
        inputField.onValueChanged.AddListener(delegate { ValueChangeCheck(inputField.text); }) ;

    }
    Text text;
    public InputField inputField;


    public void ValueChangeCheck(string a)
    {
        // The key is read when the value changes, not when the field was created.
        PlayerPrefs.SetString(Mr.pleya.ToString(), a);
        Debug.Log(PlayerPrefs.GetString(Mr.pleya.ToString()));
    }
    private void OnDestroy()
    {
        Mr.pleya--;
    }
}
