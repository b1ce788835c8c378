/*
 * Records in static flags which of the refuse, report and accept buttons was pressed.
 * EnableBubbles later shows the matching bubble panel and plays its motion, so the setters must
 * run before it. Each flag is cleared once its bubble is shown.
 */
using UnityEngine;

public class Mandat_ReportRefuseAccept_Management : MonoBehaviour
{
    public static bool RefuseButtonIsPressed;
    /// <summary>
    /// Set together with RefuseButtonIsPressed but never cleared here, so it stays true after the
    /// bubble appears.
    /// </summary>
    public static bool RefuseButtonIsPressed2;
    public static bool ReportButtonIsPressed;
    public static bool AcceptButtonIsPressed;

    [SerializeField]
    private GameObject RefuseBubblePanel;

    [SerializeField]
    private EMOpenCloseMotion RefuseBubbleMotion;

    [SerializeField]
    private GameObject ReportBubblePanel;

    [SerializeField]
    private EMOpenCloseMotion ReportBubbleMotion;

    [SerializeField]
    private GameObject AcceptBubblePanel;

    [SerializeField]
    private EMOpenCloseMotion AcceptBubbleMotion;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void OnClickRefuseSetBool()
    {
            RefuseButtonIsPressed = true;
            RefuseButtonIsPressed2 = true;
            Debug.Log("RefuseButtonIsPressed is " + RefuseButtonIsPressed);
    }

    public void OnClickReportSetBool()
    {
            ReportButtonIsPressed = true;
    }

    public void OnClickAcceptSetBool()
    {
            AcceptButtonIsPressed = true;
    }

    public void EnableBubbles()
    {
        // Only one bubble opens per call, in the order refuse, report, accept. If several flags
        // are set, the rest stay set and the next call shows the next one.
        if (RefuseButtonIsPressed)
        {
            RefuseBubblePanel.SetActive(true);
            RefuseBubbleMotion.OpenClose(true);
            RefuseButtonIsPressed = false;
        }
        else if (ReportButtonIsPressed)
        {
            ReportBubblePanel.SetActive(true);
            ReportBubbleMotion.Open(true);
            ReportButtonIsPressed = false;
        }
        else if (AcceptButtonIsPressed)
        {
            AcceptBubblePanel.SetActive(true);
            AcceptBubbleMotion.OpenClose(true);
            AcceptButtonIsPressed = false;
        }
    }
}
