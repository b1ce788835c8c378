/*
 * Turns UI events into changes of the shared GameData values, using one serialized step Value per
 * component instance. Round counters are increased and then saved to PlayerPrefs under the three
 * public key constants, which GameDataStartValues reads back. Quiz scores are increased and then
 * copied into the PointValue and Text components of the serialized Score object. The static
 * GameDataInstance gives other scripts access to LoadValueFromPlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;


public class GameDataManager : MonoBehaviour
{
    /// <summary>
    /// The score methods read both a PointValue and a Text component from this object with
    /// GetComponent, so it needs both.
    /// </summary>
    [SerializeField]
    private GameObject Score;

    /// <summary>
    /// Every public Add method on this component adds this same amount, and a negative value lowers
    /// the target instead.
    /// </summary>
    [SerializeField]
    private int Value;

    private static GameDataManager gameDataInstance;

    //Getter for the Singleton
    public static GameDataManager GameDataInstance
    {
        get
        {
            if(gameDataInstance == null)
            {
                // FindObjectOfType searches the loaded scenes for an active instance. If none is
                // found, the field stays null and the search repeats on the next access.
                gameDataInstance = FindObjectOfType<GameDataManager>();
            }
            return gameDataInstance;
        }
    }

    /// <summary>
    /// GameDataStartValues shares these key names, so the saved round counters are read back under
    /// the same PlayerPrefs keys they were written to.
    /// </summary>
    public const string FLASHINFO_ROUNDS = "FLASHINFO_ROUNDS";
    public const string MANDATS_ROUNDS = "MANDATS_ROUNDS";
    public const string COMPROMIS_ROUNDS = "COMPROMIS_ROUNDS";


    private void SaveValueToPlayerPrefs(string key, int value)
    {
         PlayerPrefs.SetInt(key, value);
    }

    /// <summary>
    /// Returns the stored int when the key exists. Otherwise it writes defaultValue under the key
    /// and returns it. Example: with no FLASHINFO_ROUNDS entry and a default of 0, it stores 0 and
    /// returns 0, and later calls then find the key.
    /// </summary>
    public int LoadValueFromPlayerPrefs(string key, int defaultValue)
    {
        if(PlayerPrefs.HasKey(key))
        {
            return PlayerPrefs.GetInt(key);
        }else{
            SaveValueToPlayerPrefs(key,defaultValue);
        }

        return defaultValue;
    }

    public void AddValueToMainRound()
    {
        SetMainRoundValue(Value);
        Debug.Log("MAIN GAME ROUND is " + GameData.Instance.MainRound);
    }

    /// <summary>
    /// MainRound is only changed in memory here; unlike the three round counters below, it is not
    /// written to PlayerPrefs.
    /// </summary>
    private void SetMainRoundValue(int addedValue)
    {
        GameData.Instance.AddValueToMainRound(addedValue);
    }

    public void AddValueToFlashInfo()
    {
        SetFlashInfoValue(Value);
        Debug.Log("FLASH INFO ROUND is " + GameData.Instance.FlashInfoValue);  
     }

     /// <summary>
     /// Adds first and then saves the updated total, so PlayerPrefs holds the value after the
     /// increment: with FlashInfoValue 2 and Value 1, it saves 3.
     /// </summary>
     private void SetFlashInfoValue(int addedValue)
     {
        GameData.Instance.AddValueToFlashInfo(addedValue);
        SaveValueToPlayerPrefs(FLASHINFO_ROUNDS,GameData.Instance.FlashInfoValue);
        Debug.LogError("SAVED FLASHINFO ROUND " + GameData.Instance.FlashInfoValue);
     }

    public void AddValueToMandatsRounds()
    {

        SetMandatsRounds(Value);
        Debug.Log("MANDAT ROUND is " + GameData.Instance.MandatsRoundsCounter);
    }

    private void SetMandatsRounds(int addedRoundValue)
    {
        GameData.Instance.AddValueToMandatsRounds(addedRoundValue);
        SaveValueToPlayerPrefs(MANDATS_ROUNDS, GameData.Instance.MandatsRoundsCounter);
        Debug.LogError("SAVED MANDAT ROUND " + GameData.Instance.MandatsRoundsCounter);
    }

    public void AddValueToCompromisRounds()
    {
        SetCompromisRounds(Value);
        Debug.Log("Current CompromisRound is " + GameData.Instance.CompromisRoundsCounter);
    }

    private void SetCompromisRounds(int addedRoundValue)
    {
        GameData.Instance.AddValueToCompromisRounds(addedRoundValue);
        SaveValueToPlayerPrefs(COMPROMIS_ROUNDS, GameData.Instance.CompromisRoundsCounter);
        Debug.LogError("SAVED COMPROMIS ROUND " + GameData.Instance.CompromisRoundsCounter);
    }

    public void AddValueToVendeursQuizScore()
    {
        SetVendeursQuizScore(Score.GetComponent<PointValue>(), Value, Score.GetComponent<Text>());
        Debug.Log("Current_Vendeur_Score is " + GameData.Instance.VendeurQuizScore);
    }

    /// <summary>
    /// The GameData total is the source. PValue and the label are overwritten with it rather than
    /// added to, so both match the shared score after the call.
    /// </summary>
    private void SetVendeursQuizScore(PointValue pv, int addedValue, Text txt)
    {
        GameData.Instance.AddValueToVendeurQuizScore(addedValue);
        pv.PValue = GameData.Instance.VendeurQuizScore;
        txt.text = pv.PValue.ToString();
    }

    public void AddValueToAcheteursQuizScore()
    {
        SetAcheteursQuizScore(Score.GetComponent<PointValue>(), Value, Score.GetComponent<Text>());
        Debug.Log("Current_Acheteur_Score is " + GameData.Instance.AcheteurQuizScore);
    }

    private void SetAcheteursQuizScore(PointValue pv, int addedValue, Text txt)
    {
        GameData.Instance.AddValueToAcheteurQuizScore(addedValue);
        pv.PValue = GameData.Instance.AcheteurQuizScore;
        txt.text = pv.PValue.ToString();
    }

    public void AddValueToMandatsScore()
    {
        SetMandatsScore(Score.GetComponent<PointValue>(), Value, Score.GetComponent<Text>());
        Debug.Log("MandatScore is " + GameData.Instance.MandatQuizScore);
    }

    private void SetMandatsScore(PointValue pv, int addedMandatValue, Text txt)
    {
        GameData.Instance.AddValueToMandatScore(addedMandatValue);
        pv.PValue = GameData.Instance.MandatQuizScore;
        txt.text = pv.PValue.ToString();
    }

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

}
