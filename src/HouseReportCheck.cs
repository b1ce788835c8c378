/*
 * Runs one of two staged show/hide sequences, chosen by whether the element selected in
 * ScrollRectSnap_CS was reported. House details are used when it was not reported, and report
 * panels when it was. Each sequence walks its array, waiting that entry's delay before toggling
 * the object, so the delays accumulate. ActivateH and DeactivateH read the selection at call time,
 * while Activate and Deactivate take the choice as an argument.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class HouseReportCheck : MonoBehaviour
{
    [SerializeField] private GameObject[] HouseDetailsToActivate;
    [SerializeField] private GameObject[] HouseDetailsToDeactivate;
    /// <summary>
    /// Each delay array is index-matched to its object array and needs at least as many entries.
    /// </summary>
    [SerializeField] private float[] DelayToActivateHouseDetails;
    [SerializeField] private float[] DelayToDeactivateHouseDetails;

    [SerializeField] private GameObject[] ReportPanelsToActivate;
    [SerializeField] private GameObject[] ReportPanelsToDeactivate;
    [SerializeField] private float[] DelayToActivateReportPanels;
    [SerializeField] private float[] DelayToDeactivateReportPanels;


    void Start()
    {
    }

    void Update()
    {

    }

    public void ActivateH()
    {
        // The reported state is read at call time. If the selection changes between ActivateH and
        // DeactivateH, the two calls can run different branches.
        Activate(ScrollRectSnap_CS.SelectedElementWasReported());
    }

    public void DeactivateH()
    {
        Deactivate(ScrollRectSnap_CS.SelectedElementWasReported());
    }

    public void Activate(bool HouseReport)
    {
        if (!HouseReport)
        {
            StartCoroutine(ProcessHouseDetailsActivation());
        }
        else
        {
            StartCoroutine(ProcessReportPanelsActivation());
        }
    }

    public void Deactivate(bool HouseReport)
    {
        if (!HouseReport)
        {
            StartCoroutine(ProcessHouseDetailsDeactivation());
        }
        else
        {
            StartCoroutine(ProcessReportPanelsDeactivation());
        }
    }

    IEnumerator ProcessHouseDetailsActivation()
    {
        for (int i = 0; i < HouseDetailsToActivate.Length; i++)
        {
            // Example: delays {0.5, 1} show the first detail at 0.5 s and the second at 1.5 s.
            yield return new WaitForSeconds(DelayToActivateHouseDetails[i]);
            HouseDetailsToActivate[i].SetActive(true);
        }
    }

    IEnumerator ProcessHouseDetailsDeactivation()
    {
        for (int i = 0; i < HouseDetailsToDeactivate.Length; i++)
        {
            yield return new WaitForSeconds(DelayToDeactivateHouseDetails[i]);
            HouseDetailsToDeactivate[i].SetActive(false);
        }

    }


    IEnumerator ProcessReportPanelsActivation()
    {
        for(int i = 0; i < ReportPanelsToActivate.Length; i++)
        {
            yield return new WaitForSeconds(DelayToActivateReportPanels[i]);
            ReportPanelsToActivate[i].SetActive(true);
        }
    }

    IEnumerator ProcessReportPanelsDeactivation()
    {
        for(int i = 0; i < ReportPanelsToDeactivate.Length; i++)
        {
            yield return new WaitForSeconds(DelayToDeactivateReportPanels[i]);
            ReportPanelsToDeactivate[i].SetActive(false);
        }
        // Logged as an error once the whole report sequence has finished.
        Debug.LogError("REPORT DEACTIVATION PROCESS WAS CALLED !!!!!");
    }

}
