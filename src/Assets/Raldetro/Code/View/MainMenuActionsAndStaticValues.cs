/*
 * Keeps the main menu scores in public static fields that any script can change, with button
 * handlers that adjust them. Every frame, Update copies five of the scores into their Text labels.
 * Because the values are static, they are shared by all instances and a change made anywhere shows
 * on the next frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainMenuActionsAndStaticValues : MonoBehaviour
{
    // VENDEURS
    [SerializeField]
    private Text AppelsDeVendeursPointsText;

    /// <summary>
    /// Seller calls start at four, and each refuse or accept uses one. Nothing shown here stops the
    /// value from going below zero.
    /// </summary>
    public static int AppelsDeVendeursStaticValue = 4;

    private string AppelsDeVendeursStringValue;

    public static bool AppelsDeVendeursRounds;

    public static int AppDVndReportValue;

    public static bool boolReportValue;

    // ACHETEURS
    [SerializeField]
    private Text AppelsDeAcheteursPointsText;

    public static int AppelsDeAcheteursStaticValue;

    public static int AppelsDeAcheteursRounds;

    [SerializeField]
    private Text CompromisPointsText;

    public static int CompromisStaticValue;

    // NEGOCIS
    [SerializeField]
    private Text VentesPointsText;

    public static int VentesStaticValue;

    [SerializeField]
    private Text MandatsPointsText;

    public static int MandatsStaticValue;



    [SerializeField]
    private EMOpenCloseMotion[] OpenMotions;

    private void Start()
    {

    }
    private void Update()
    {
        // All five Text references must be set in the inspector, or this throws every frame.
        AppelsDeVendeursPointsText.text = AppelsDeVendeursStaticValue.ToString();
        AppelsDeAcheteursPointsText.text = AppelsDeAcheteursStaticValue.ToString();
        CompromisPointsText.text = CompromisStaticValue.ToString();
        VentesPointsText.text = VentesStaticValue.ToString();
        MandatsPointsText.text = MandatsStaticValue.ToString();
        
    }

    public void AppelsDeVendeursRoundsCounter()
    {
        AppelsDeVendeursRounds = true;
    }

    public void AppDVndReportValueCounter()
    {
        // CheckReportCounter reads this and only reacts once it is at least one.
        AppDVndReportValue++;
        Debug.Log(AppDVndReportValue);
    }
    
    public void OnClickHouseReportCheck(bool HouseCheck)
    {
        HouseCheck= true;
    }

    public void AppelsDeAcheteursRoundsCounter()
    {        
    }

    public void RefuserButton()
    {
        AppelsDeVendeursStaticValue--;
    }

    public void AccepterButton()
    {
        AppelsDeVendeursStaticValue --;
        // Accepting uses a call and adds a mandate: from 4 calls and 0 mandates, one accept gives
        // 3 and 1.
        MandatsStaticValue ++;
    }

    public void SetBoolReportValue()
    {
        boolReportValue = true;
        Debug.Log("OnClicked boolReportValue is " + boolReportValue);
    }
}
