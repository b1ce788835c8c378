/*
 * Counts clicks in a static counter shared by all instances. On the third click it shows the
 * continue buttons, hides the back buttons and resets the count.
 */
using UnityEngine;
using UnityEngine.UI;

public class QuestionCounterCheck : MonoBehaviour
{
    public static int countCheck = 0;

    [SerializeField]
    private GameObject[] SuiteButton;

    [SerializeField]
    private GameObject[] BackButton;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void OnClick()
    {
        CounterCheck();
    }

    public void CounterCheck()
    {
        // From 0, clicks one and two show the back buttons and raise the count to 1 and 2. Click
        // three takes this branch and sets it back to 0.
        if (countCheck >= 2)
        {
            foreach (GameObject go in SuiteButton)
            {
                go.SetActive(true);
            }

            foreach (GameObject go in BackButton)
            {
                go.SetActive(false);
            }

            countCheck = 0;
        }

        else
        {
            foreach (GameObject go in BackButton)
            {
                go.SetActive(true);
            }
            countCheck++;
        }


    }
}
