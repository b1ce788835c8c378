using UnityEngine;
using UnityEngine.UI;


public class LoginForceUpperCase : MonoBehaviour
{
    
    private InputField inputField;

    [SerializeField]
    private BasicLoginSystem loginSystem;
    
    // Start is called before the first frame update
    void Start()
    {
        // Requires an InputField on this same object; otherwise Update throws.
        inputField = transform.GetComponent<InputField>();
    }

    // Update is called once per frame
    void Update()
    {
        // ToUpper uses the current culture, so results can differ by locale.
        inputField.text = inputField.text.ToUpper();

        // GetKey is true on every frame Return is held, so Login can run on several consecutive
        // frames.
        if(inputField.text != string.Empty && Input.GetKey(KeyCode.Return)){
            loginSystem.Login();
        }
    }
}
