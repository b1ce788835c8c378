using UnityEngine;

public class MainMenuBoolsManager : MonoBehaviour
{
    /// <summary>
    /// Static flags that survive scene reloads. Nothing in this class sets them back to false, so
    /// once true they stay true while the app runs.
    /// </summary>
    public static bool VendeurButtonIsClicked = false;
    public static bool AcheteurButtonIsClicked = false;
    public static bool MandatButtonIsClicked = false;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void SetVendeurBool()
    {
        // MainMenuButtonsManager reads this flag to swap the Vendeurs button.
        VendeurButtonIsClicked = true;
        Debug.Log("VendeurButtonIsClicked is " + VendeurButtonIsClicked);
    }

    public void SetAcheteurBool()
    {
        AcheteurButtonIsClicked = true;
    }

    public void SetMandatBool()
    {
        MandatButtonIsClicked = true;
    }
}
