/*
 * Gates the start panel behind a serialized password typed into an input field. A match hides the
 * login panel and shows the start panel, and a mismatch clears the field.
 */
using UnityEngine;
using UnityEngine.UI;

public class BasicLoginSystem : MonoBehaviour
{
    [SerializeField]
    private InputField inputField;

    [SerializeField]
    private GameObject startGamePanel;

    [SerializeField]
    private GameObject loginPanel;

    [SerializeField]
    private string password = string.Empty;
    
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void Login()
    {
        if(inputField.text == password)
        {
            loginPanel.SetActive(false);
            startGamePanel.SetActive(true);
        }else{
            inputField.text = string.Empty;
        }
    }

    public void CheckLoginData()
    {
        // Logs one asterisk per typed character, so the length shows but the text does not.
        Debug.Log("Login Data : " + new string('*', inputField.text.Length));
    }


}
