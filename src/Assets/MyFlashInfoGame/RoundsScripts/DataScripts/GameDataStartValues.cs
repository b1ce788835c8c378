/*
 * Restores the three saved round counters into GameData when SetRoundsValue is called. For each of
 * FlashInfo, Mandats and Compromis, it loads the PlayerPrefs value under GameDataManager's key if
 * one exists. Otherwise it sets the counter to this component's start value. The load branch needs
 * GameDataManager.GameDataInstance to resolve to a scene object.
 */
using UnityEngine;

public class GameDataStartValues : MonoBehaviour
{
    /// <summary>
    /// These fallbacks are used when no saved entry exists. They are private and have no
    /// SerializeField, so the Inspector does not set them.
    /// </summary>
    private int FlashInfoStartValue;
    private int MandatsStartValue;
    private int CompromisStartValue;
    
    // Start is called before the first frame update
    void Start()
    {
        
    }

    public void SetRoundsValue()
    {
        SetFlashInfoStartValue();
        SetMandatsRoundStartValue();
        SetCompromisRoundStartValue();
    }

     private void SetFlashInfoStartValue()
    {

      if (PlayerPrefs.HasKey(GameDataManager.FLASHINFO_ROUNDS))
      {
          // HasKey was just true, so LoadValueFromPlayerPrefs returns the stored int, and the
          // current FlashInfoValue passed as the default is not used on this path.
          GameData.Instance.SetFlashInfoValue(GameDataManager.GameDataInstance.LoadValueFromPlayerPrefs(GameDataManager.FLASHINFO_ROUNDS, GameData.Instance.FlashInfoValue));
      } 
      else 
      {
          GameData.Instance.SetFlashInfoValue(FlashInfoStartValue);
      }
    }

    private void SetMandatsRoundStartValue()
    {

      if (PlayerPrefs.HasKey(GameDataManager.MANDATS_ROUNDS))
      {
          GameData.Instance.SetMandatsRounds(GameDataManager.GameDataInstance.LoadValueFromPlayerPrefs(GameDataManager.MANDATS_ROUNDS, GameData.Instance.MandatsRoundsCounter));
      } 
      else 
      {
          GameData.Instance.SetMandatsRounds(MandatsStartValue);
      }
    }

    private void SetCompromisRoundStartValue()
    {

      if (PlayerPrefs.HasKey(GameDataManager.COMPROMIS_ROUNDS))
      {
          GameData.Instance.SetCompromisRounds(GameDataManager.GameDataInstance.LoadValueFromPlayerPrefs(GameDataManager.COMPROMIS_ROUNDS, GameData.Instance.CompromisRoundsCounter));
          Debug.LogError("LOADING COMPROMIS ROUND " + GameData.Instance.CompromisRoundsCounter);
      } 
      else 
      {
          GameData.Instance.SetCompromisRounds(CompromisStartValue);
      }
    }
}
