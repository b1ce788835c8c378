/*
 * Shows either a menu button or its alternate object for the Vendeurs, Acheteurs and Mandats
 * entries, based on the static click flags in MainMenuBoolsManager. A pair changes only when its
 * Set method is called, because nothing here watches the flags.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainMenuButtonsManager : MonoBehaviour
{
    [SerializeField]
    private GameObject VendeursButton;

    [SerializeField]
    private GameObject VendeursAlternateGameObject;

    [SerializeField]
    private GameObject AcheteursButton;

    [SerializeField]
    private GameObject AcheteursAlternateGameObject;

    [SerializeField]
    private GameObject MandatsButton;

    [SerializeField]
    private GameObject MandatsAlternateGameObject;

    public void SetVendeursButton()
    {
        // If either object of the pair is unassigned, the call is skipped. After any call that
        // passes this check, exactly one of the two objects is active.
        if(VendeursAlternateGameObject != null && VendeursButton != null)
        {
            // The shown code only sets these static flags to true, and static fields keep their
            // value across scene loads. Once a button is clicked, its alternate object is
            // therefore shown on every later call during the run.
            if(MainMenuBoolsManager.VendeurButtonIsClicked)
            {
                VendeursAlternateGameObject.SetActive(true);
                VendeursButton.SetActive(false);
            }
            else
            {
                VendeursAlternateGameObject.SetActive(false);
                VendeursButton.SetActive(true);
            }
        }
    }

    public void SetAcheteursButton()
    {
        if(AcheteursAlternateGameObject != null && AcheteursButton != null)
        {
            if(MainMenuBoolsManager.AcheteurButtonIsClicked)
            {
                AcheteursAlternateGameObject.SetActive(true);
                AcheteursButton.SetActive(false);
            }
            else
            {
                AcheteursAlternateGameObject.SetActive(false);
                AcheteursButton.SetActive(true);
            }
        }
    }

        public void SetMandatsButton()
    {
        if(MandatsAlternateGameObject != null && MandatsButton != null)
        {
            if(MainMenuBoolsManager.MandatButtonIsClicked)
            {
                MandatsAlternateGameObject.SetActive(true);
                MandatsButton.SetActive(false);
            }
            else
            {
                MandatsAlternateGameObject.SetActive(false);
                MandatsButton.SetActive(true);
            }
        }
    }
}
