/*
 * Fills the five menu counters when SetStartValues is called. For each counter, a saved
 * PlayerPrefs value wins over a fixed start value. The result is written into
 * MainMenuData.Instance and then copied to that counter's PointValue and Text. Saved values are
 * read through MainMenuDataManager.InstanceManager, so a MainMenuDataManager must exist in the
 * scene whenever a saved entry is present.
 */
using UnityEngine;
using UnityEngine.UI;


public class MainMenuStartValues : MonoBehaviour
{

    [SerializeField] private GameObject VendeurData;
    [SerializeField] private GameObject AcheteurData;
    [SerializeField] private GameObject MandatData;
    [SerializeField] private GameObject CompromisData;
    [SerializeField] private GameObject VentesData;

    /// <summary>
    /// Defaults for a run with no saved entry: vendeurs start at 5 and the rest at 0. These are not
    /// saved here; the first Add or Remove through MainMenuDataManager stores a value.
    /// </summary>
    private int VendeursStartValue = 5;
    private int AcheteursStartValue = 0;
    private int MandatsStartValue = 0;
    private int CompromisStartValue = 0;
    private int VentesStartValue = 0;

    void SetVendeurStartValue(PointValue pv,int startValue,Text txt)
    {
        // With a saved entry, the default passed to LoadValueFromPlayerPrefs is never used,
        // because the key already exists and the stored value is returned. Without a saved entry,
        // startValue is applied, for example 5 for vendeurs.
        if(PlayerPrefs.HasKey(MainMenuDataManager.VENDEUR_KEY))
        {
            MainMenuData.Instance.SetVendeursValue(MainMenuDataManager.InstanceManager.LoadValueFromPlayerPrefs(MainMenuDataManager.VENDEUR_KEY, MainMenuData.Instance.VendeursValue));
        }
        else
        {
            MainMenuData.Instance.SetVendeursValue(startValue);
        }
        // The display is copied from MainMenuData after the set, so it shows the held value rather
        // than startValue directly.
        pv.PValue = MainMenuData.Instance.VendeursValue;
        txt.text = pv.PValue.ToString();
    }

    void SetAcheteurStartValue(PointValue pv,int startValue,Text txt)
    {
        if (PlayerPrefs.HasKey(MainMenuDataManager.ACHETEUR_KEY))
        {
            MainMenuData.Instance.SetAcheteursValue(MainMenuDataManager.InstanceManager.LoadValueFromPlayerPrefs(MainMenuDataManager.ACHETEUR_KEY, MainMenuData.Instance.AcheteursValue));
        }
        else
        {
            MainMenuData.Instance.SetAcheteursValue(startValue);
        }
        pv.PValue = MainMenuData.Instance.AcheteursValue;
        txt.text = pv.PValue.ToString();
    }

    void SetMandatsStartValue(PointValue pv,int startValue,Text txt)
    {
        if (PlayerPrefs.HasKey(MainMenuDataManager.MANDAT_KEY))
        {
            // Same pattern for mandats: the saved value if one is present, otherwise
            // MandatsStartValue of 0.
            MainMenuData.Instance.SetMandatsValue(MainMenuDataManager.InstanceManager.LoadValueFromPlayerPrefs(MainMenuDataManager.MANDAT_KEY, MainMenuData.Instance.MandatsValue));
        }
        else
        {
            MainMenuData.Instance.SetMandatsValue(startValue);
        }
        pv.PValue = MainMenuData.Instance.MandatsValue;
        txt.text = pv.PValue.ToString();
    }

    void SetCompromisStartValue(PointValue pv,int startValue,Text txt)
    {
        if (PlayerPrefs.HasKey(MainMenuDataManager.COMPROMIS_KEY))
        {
            MainMenuData.Instance.SetCompromisValue(MainMenuDataManager.InstanceManager.LoadValueFromPlayerPrefs(MainMenuDataManager.COMPROMIS_KEY, MainMenuData.Instance.CompromisValue));
        }
        else
        {
            MainMenuData.Instance.SetCompromisValue(startValue);
        }
        pv.PValue = MainMenuData.Instance.CompromisValue;
        txt.text = pv.PValue.ToString();
    }

    void SetVentesStartValue(PointValue pv,int startValue,Text txt)
    {
        if (PlayerPrefs.HasKey(MainMenuDataManager.VENTES_KEY))
        {
            MainMenuData.Instance.SetVentesValue(MainMenuDataManager.InstanceManager.LoadValueFromPlayerPrefs(MainMenuDataManager.VENTES_KEY, MainMenuData.Instance.VentesValue));
        }
        else
        {
            MainMenuData.Instance.SetVentesValue(startValue);
        }
        pv.PValue = MainMenuData.Instance.VentesValue;
        txt.text = pv.PValue.ToString();
    }


    void Start()
    {
    }

    /// <summary>
    /// Each of the five display objects must be assigned and carry PointValue and Text components
    /// before this is called.
    /// </summary>
    public void SetStartValues()
    {
        SetVendeurStartValue(VendeurData.GetComponent<PointValue>(), VendeursStartValue, VendeurData.GetComponent<Text>());
        SetAcheteurStartValue(AcheteurData.GetComponent<PointValue>(), AcheteursStartValue, AcheteurData.GetComponent<Text>());
        SetMandatsStartValue(MandatData.GetComponent<PointValue>(), MandatsStartValue, MandatData.GetComponent<Text>());
        SetCompromisStartValue(CompromisData.GetComponent<PointValue>(), CompromisStartValue, CompromisData.GetComponent<Text>());
        SetVentesStartValue(VentesData.GetComponent<PointValue>(), VentesStartValue, VentesData.GetComponent<Text>());
    }
}
