/*
 * When the static refuse flag on Mandat_ReportRefuseAccept_Management is set, this runs the
 * activation and open motions on each listed object and then clears the flag. Until the flag is
 * set again, later calls do nothing.
 */
using UnityEngine;

public class CheckRefuseButton : MonoBehaviour
{
    [SerializeField] private GameObject[] GameObjects;

    void Start()
    {
    }

    void Update()
    {

    }

    public void CheckRefuseBool()
    {
        if (Mandat_ReportRefuseAccept_Management.RefuseButtonIsPressed2)
        {
            foreach (var item in GameObjects)
            {  

                // Each listed object must carry both UltimateActivatorDeactivator and
                // OpenCloseMotionManager.
                item.GetComponent<UltimateActivatorDeactivator>().OnClickActivate();
                item.GetComponent<OpenCloseMotionManager>().OpenMotionsOnClick();
            }
            Mandat_ReportRefuseAccept_Management.RefuseButtonIsPressed2 = false;
        }

    }
}
