/*
 * Keeps the main menu counters for Vendeurs, Acheteurs, Mandats, Compromis and Ventes, plus one
 * click flag, in a single lazily created object reached through Instance. MainMenuActionStarter
 * reads the counts to decide whether a mode may start. GameManager.CheckGameStatus reads Vendeurs
 * and Mandats to decide when to offer a restart.
 */
using UnityEngine;

public class MainMenuData
{
    private static MainMenuData instance;

    private MainMenuData()
    {

    }

    public int VendeursValue { get; private set; }
    public int AcheteursValue { get; private set; }
    public int MandatsValue { get; private set; }
    public int CompromisValue { get; private set; }
    public int VentesValue { get; private set; }
    /// <summary>
    /// This flag is separate from the static MainMenuBoolsManager.VendeurButtonIsClicked flag that
    /// MainMenuButtonsManager reads; setting one does not change the other.
    /// </summary>
    public bool VendeursButtonIsClicked { get; private set; }

    public static MainMenuData Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new MainMenuData();
            }

            return instance;
        }
    }
    public void SetVendeursValue(int value)
    {
        VendeursValue = value;
    }

    public void AddValueToVendeurs(int value)
    {
        VendeursValue += value;
    }

    public void RemoveValueFromVendeurs(int value)
    {
        // There is no lower bound: removing 2 from 1 gives -1. MainMenuActionStarter treats -1 as
        // neither empty nor available, and GameManager.CheckGameStatus does not count it as 0.
        VendeursValue -= value;
    }

    public void SetVendeursBool(bool vnd)
    {
        VendeursButtonIsClicked = vnd;
    }

    //Getter and Setters for the Acheteurs Scripts
    public void SetAcheteursValue(int value)
    {
        AcheteursValue = value;
    }

    public void AddValueToAcheteur(int value)
    {
        AcheteursValue += value;
    }

    public void RemoveValueFromAcheteurs(int value)
    {
        AcheteursValue -= value;
    }

    //Getters and Setters for the Mandats Scripts
    public void SetMandatsValue(int value)
    {
        MandatsValue = value;
    }

    public void AddValueToMandats(int value)
    {
        MandatsValue += value;
    }

    public void RemoveValueFromMandats(int value)
    {
        MandatsValue -= value;
    }

    //Getters and Setters for the Compromis Scripts
    public void SetCompromisValue(int value)
    {
        CompromisValue = value;
    }

    public void AddValueToCompromis(int value)
    {
        CompromisValue += value;
    }

    public void RemoveValueFromCompromis(int value)
    {
        CompromisValue -= value;
    }

    //Getters and Setters for the Ventes Scripts
    public void SetVentesValue(int value)
    {
        VentesValue = value;
    }

    public void AddValueToVentes(int value)
    {
        VentesValue += value;
    }

    public void RemoveValueFromVentes(int value)
    {
        VentesValue -= value;
    }
}
