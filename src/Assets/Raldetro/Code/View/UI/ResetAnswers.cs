using UnityEngine;
using UnityEngine.UI;

public class ResetAnswers : MonoBehaviour
{
    [SerializeField]
    private GameObject[] Buttons;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    public void OnClick()
    {
        foreach(GameObject g in Buttons)
        {
            // Every object needs a Toggle. Only toggles that are on are switched off, so toggles
            // already off raise no change events.
            Toggle t = g.GetComponent<Toggle>();
            if (t.isOn)
            {
                t.isOn = false;
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
