/*
 * Changes five counters held by MainMenuData.Instance and keeps two copies in step: the PointValue
 * and Text on the matching display object, and an integer in PlayerPrefs under the counter's key.
 * Each public Add or Remove method steps one counter by its inspector amount. The Increase and
 * Decrease methods work in a fixed order: change the counter, copy it to PointValue, show it, then
 * save it. InstanceManager finds a scene instance lazily so other scripts can call
 * LoadValueFromPlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainMenuDataManager : MonoBehaviour
{
    [SerializeField] private GameObject VendeurData;
    [SerializeField] private GameObject AcheteurData;
    [SerializeField] private GameObject MandatData;
    [SerializeField] private GameObject CompromisData;
    [SerializeField] private GameObject VentesData;

    /// <summary>
    /// Step sizes set in the inspector. Each Add or Remove call passes exactly this amount to the
    /// matching MainMenuData method.
    /// </summary>
    [SerializeField] private int VendeursDataValue;
    [SerializeField] private int AcheteursDataValue;
    [SerializeField] private int MandatsDataValue;
    [SerializeField] private int CompromisDataValue;
    [SerializeField] private int VentesDataValue;

    /// <summary>
    /// These PlayerPrefs keys are public so MainMenuStartValues checks and loads the same entries
    /// that these methods save.
    /// </summary>
    public const string VENDEUR_KEY = "VENDEUR";
    public const string ACHETEUR_KEY = "ACHETEUR";
    public const string MANDAT_KEY = "MANDAT";
    public const string COMPROMIS_KEY = "COMPROMIS";
    public const string VENTES_KEY = "VENTES";

    /// <summary>
    /// Holds the cached result of the scene search and stays null until InstanceManager is first
    /// read.
    /// </summary>
    private static MainMenuDataManager instanceManager;

    public static MainMenuDataManager InstanceManager
    {
        get
        {
            if (instanceManager == null)
            {
                // The search runs only while the cache compares equal to null, so it runs again if
                // the found object has been destroyed. It returns null when the scene has no
                // MainMenuDataManager.
                instanceManager = FindObjectOfType<MainMenuDataManager>();
            }

            return instanceManager;
        }
    }

    void SaveValueToPlayerPrefs(string key,int value)
    {
        PlayerPrefs.SetInt(key, value);
    }

    /// <summary>
    /// Returns the stored value when the key exists. Otherwise it first writes defaultValue under
    /// the key, so later HasKey checks succeed and return that same value. Example: with no VENDEUR
    /// entry, a call with default 0 saves 0 and returns 0.
    /// </summary>
    public int LoadValueFromPlayerPrefs(string key,int defaultValue)
    {
        if (PlayerPrefs.HasKey(key))
        {
            return PlayerPrefs.GetInt(key);
        }
        else
        {
            SaveValueToPlayerPrefs(key, defaultValue);
            return defaultValue;
        }
    }

    void Test()
    {
        // Pushes the saved vendeur count into MainMenuData. When no count is saved, 0 is stored as
        // a new entry and pushed instead.
        MainMenuData.Instance.SetVendeursValue(LoadValueFromPlayerPrefs(VENDEUR_KEY,0));
    }

    #region "Vendeur"


    public void AddValueToVendeur()
    {
        // The null check covers only the display object, which must also carry PointValue and Text
        // components.
        if(VendeurData != null)
        {
            IncreaseVendeurValue(VendeurData.GetComponent<PointValue>(), VendeursDataValue, VendeurData.GetComponent<Text>());
        }
    }

    public void RemoveValueFromVendeur()
    {
        if(VendeurData != null)
        {
            DecreaseVendeurValue(VendeurData.GetComponent<PointValue>(), VendeursDataValue, VendeurData.GetComponent<Text>());
        }
    }

    public void IncreaseVendeurValue(PointValue pv,int addedValue,Text txt)
    {
        // The shared counter changes first, and the display and saved value are then copied from
        // it. All three therefore reflect what MainMenuData holds after the change, not addedValue
        // itself.
        MainMenuData.Instance.AddValueToVendeurs(addedValue);
        pv.PValue = MainMenuData.Instance.VendeursValue;
        txt.text = pv.PValue.ToString();
        // Saved on every change, so the count survives a restart and MainMenuStartValues can
        // reload it.
        SaveValueToPlayerPrefs(VENDEUR_KEY, MainMenuData.Instance.VendeursValue);
    }

    public void DecreaseVendeurValue(PointValue pv,int removedValue,Text txt)
    {
        // Same order as the increase path. The saved value is read back from MainMenuData rather
        // than computed here.
        MainMenuData.Instance.RemoveValueFromVendeurs(removedValue);
        pv.PValue = MainMenuData.Instance.VendeursValue;
        txt.text = pv.PValue.ToString();
        SaveValueToPlayerPrefs(VENDEUR_KEY, MainMenuData.Instance.VendeursValue);
    }
    #endregion

    #region "Acheteur"
    /// <summary>
    /// The Acheteur, Mandat, Compromis and Ventes regions repeat the vendeur pattern, each with its
    /// own display object, step size, counter and key.
    /// </summary>
    public void AddValueToAcheteur()
    {
        if(AcheteurData != null)
        {
            IncreaseAcheteurValue(AcheteurData.GetComponent<PointValue>(), AcheteursDataValue, AcheteurData.GetComponent<Text>());
        }
    }

    public void RemoveValueFromAcheteur()
    {
        if(AcheteurData != null)
        {
            DecreaseAcheteurValue(AcheteurData.GetComponent<PointValue>(), AcheteursDataValue, AcheteurData.GetComponent<Text>());
        }
    }

    public void IncreaseAcheteurValue(PointValue pv,int addedValue,Text txt)
    {
        MainMenuData.Instance.AddValueToAcheteur(addedValue);
        pv.PValue = MainMenuData.Instance.AcheteursValue;
        txt.text = pv.PValue.ToString();
        SaveValueToPlayerPrefs(ACHETEUR_KEY, MainMenuData.Instance.AcheteursValue);
    }
    
    public void DecreaseAcheteurValue(PointValue pv,int removedValue,Text txt)
    {
        MainMenuData.Instance.RemoveValueFromAcheteurs(removedValue);
        pv.PValue = MainMenuData.Instance.AcheteursValue;
        txt.text = pv.PValue.ToString();
        SaveValueToPlayerPrefs(ACHETEUR_KEY, MainMenuData.Instance.AcheteursValue);
    }
    #endregion

    #region "Mandat"
    public void AddValueToMandat()
    {
        if(MandatData != null)
        {
            IncreaseMandatValue(MandatData.GetComponent<PointValue>(), MandatsDataValue, MandatData.GetComponent<Text>());
        }
    }

    public void RemoveValueFromMandat()
    {
        if(MandatData != null)
        {
            DecreaseMandatValue(MandatData.GetComponent<PointValue>(), MandatsDataValue, MandatData.GetComponent<Text>());
        }
    }

    /// <summary>
    /// Saved under MANDAT_KEY, which MainMenuStartValues reloads when the menu values are set.
    /// </summary>
    public void IncreaseMandatValue(PointValue pv,int addedValue,Text txt)
    {
        MainMenuData.Instance.AddValueToMandats(addedValue);
        pv.PValue = MainMenuData.Instance.MandatsValue;
        txt.text = pv.PValue.ToString();
        SaveValueToPlayerPrefs(MANDAT_KEY, MainMenuData.Instance.MandatsValue);
    }


    public void DecreaseMandatValue(PointValue pv,int removedValue,Text txt)
    {
        MainMenuData.Instance.RemoveValueFromMandats(removedValue);
        pv.PValue = MainMenuData.Instance.MandatsValue;
        txt.text = pv.PValue.ToString();
        SaveValueToPlayerPrefs(MANDAT_KEY, MainMenuData.Instance.MandatsValue);
    }

    #endregion

    #region "Compromis"

    public void AddValueToCompromis()
    {
        if (CompromisData != null)
        {
            IncreaseCompromisValue(CompromisData.GetComponent<PointValue>(), CompromisDataValue, CompromisData.GetComponent<Text>());
        }
    }

    public void RemoveValueFromCompromis()
    {
        if (CompromisData != null)
        {
            DecreaseCompromisValue(CompromisData.GetComponent<PointValue>(), CompromisDataValue, CompromisData.GetComponent<Text>());
        }
    }

    /// <summary>
    /// Saved under COMPROMIS_KEY, which MainMenuStartValues reloads when the menu values are set.
    /// </summary>
    public void IncreaseCompromisValue(PointValue pv,int addedValue,Text txt)
    {
        MainMenuData.Instance.AddValueToCompromis(addedValue);
        pv.PValue = MainMenuData.Instance.CompromisValue;
        txt.text = pv.PValue.ToString();
        SaveValueToPlayerPrefs(COMPROMIS_KEY, MainMenuData.Instance.CompromisValue);
    }

    public void DecreaseCompromisValue(PointValue pv,int removedValue,Text txt)
    {
        MainMenuData.Instance.RemoveValueFromCompromis(removedValue);
        pv.PValue = MainMenuData.Instance.CompromisValue;
        txt.text = pv.PValue.ToString();
        SaveValueToPlayerPrefs(COMPROMIS_KEY, MainMenuData.Instance.CompromisValue);
    }

    #endregion

    #region "Ventes"

    public void AddValueToVentes()
    {
        if (VentesData != null)
        {
            IncreaseVentesValue(VentesData.GetComponent<PointValue>(), VentesDataValue, VentesData.GetComponent<Text>());
        }
    }

    public void RemoveValueFromVentes()
    {
        if (VentesData != null)
        {
            DecreaseVentesValue(VentesData.GetComponent<PointValue>(), VentesDataValue, VentesData.GetComponent<Text>());
        }
    }

    /// <summary>
    /// Saved under VENTES_KEY, which MainMenuStartValues reloads when the menu values are set.
    /// </summary>
    public void IncreaseVentesValue(PointValue pv,int addedValue,Text txt)
    {
        MainMenuData.Instance.AddValueToVentes(addedValue);
        pv.PValue = MainMenuData.Instance.VentesValue;
        txt.text = pv.PValue.ToString();
        SaveValueToPlayerPrefs(VENTES_KEY, MainMenuData.Instance.VentesValue);
    }

    public void DecreaseVentesValue(PointValue pv,int removedValue,Text txt)
    {
        MainMenuData.Instance.RemoveValueFromVentes(removedValue);
        pv.PValue = MainMenuData.Instance.VentesValue;
        txt.text = pv.PValue.ToString();
        SaveValueToPlayerPrefs(VENTES_KEY, MainMenuData.Instance.VentesValue);
    }

    #endregion

}
