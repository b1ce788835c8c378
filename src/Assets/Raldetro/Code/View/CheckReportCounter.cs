/*
 * Acts on a click only when the static report counter in MainMenuActionsAndStaticValues is above
 * zero. One handler then switches two inspector lists of objects, and the other opens a list of
 * motions. While the counter is zero or below, both handlers do nothing.
 */
using UnityEngine;

[System.Serializable]
public class CheckReportCounter : MonoBehaviour
{
    [SerializeField]
    private GameObject[] GameObjectsToActivate;

    [SerializeField]
    private GameObject[] GameObjectsToDeactivate;

    [SerializeField]
    private EMOpenCloseMotion[] open;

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
        Debug.Log("Clicking and AppDVndReportValue is " + MainMenuActionsAndStaticValues.AppDVndReportValue);
        if (MainMenuActionsAndStaticValues.AppDVndReportValue > 0)
        {
            
            // Activation runs before deactivation, so an object listed in both arrays ends up
            // inactive.
            foreach (GameObject go in GameObjectsToActivate)
            {
                go.SetActive(true);
            }

            foreach (GameObject go in GameObjectsToDeactivate)
            {
                go.SetActive(false);
            }
        }
    }

    public void OnClickOpen()
    {
        if (MainMenuActionsAndStaticValues.AppDVndReportValue > 0)
        {
            foreach (EMOpenCloseMotion go in open)
            {
                go.OpenClose(true);
            }
        }
    }

}
