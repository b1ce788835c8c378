/*
 * Holds the shared game counters in one lazily created object: the main round, the flash info
 * value, two round counters and four quiz scores. Every setter is private, so callers change
 * values only through the Set, Add, Remove and Reset methods reached via Instance. GameDataManager
 * adds to these values from UI events and writes three of them to PlayerPrefs. GameDataStartValues
 * copies the saved values back in through the Set methods.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameData
{
    /// <summary>
    /// Created on first access to Instance. It is a plain class held in a static field rather than
    /// a scene component, so its values outlive scene loads while the application runs.
    /// </summary>
    private static GameData instance;

    private GameData()
    {

    }

    //Mains Properties
    public int MainRound { get; private set; }
    public int VendeurQuizScore { get; private set; }
    public int AcheteurQuizScore { get; private set; }
    public int MandatQuizScore { get; private set; }
    public int CompromisQuizScore { get; private set; }
    
    //Rounds Property
    public int MandatsRoundsCounter { get; private set; }
    public int CompromisRoundsCounter { get; private set; }
    public int FlashInfoValue {get; private set;}


    //Singleton

    public static GameData Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new GameData();
            }

            return instance;
        }
    }
    public void SetMainRoundValue(int value)
    {
        MainRound = value;
    }

    public void AddValueToMainRound(int value)
    {
        // Add and Remove do plain int arithmetic with no range check. Removing 3 from 1 gives -2,
        // and going past int.MaxValue wraps to a negative number in the default unchecked context.
        MainRound += value;
    }

    public void RemoveValueFromMainRound(int value)
    {
        MainRound -= value;
    }

    public void SetFlashInfoValue(int value)
    {
        FlashInfoValue = value;
    }

    public void AddValueToFlashInfo(int value)
    {
        FlashInfoValue += value;
    }

    public void RemoveValueFromFlashInfo(int value)
    {
        FlashInfoValue -= value;
    }

    public void SetVendeurQuizScore(int score)
    {
        VendeurQuizScore = score;

    }

    public void AddValueToVendeurQuizScore(int value)
    {
        VendeurQuizScore += value;

    }

    /// <summary>
    /// Reset methods store the given value and then mirror it into the passed Text. Because the
    /// value is stored before the label is touched, a null PointText throws only after the score
    /// has already changed.
    /// </summary>
    public void ResetCurrentVendeurQuizScore(int score, Text PointText)
    {
        VendeurQuizScore = score;
        PointText.text = VendeurQuizScore.ToString();

    }

    public void SetAcheteurQuizScore(int score)
    {
        AcheteurQuizScore = score;

    }

    public void AddValueToAcheteurQuizScore(int value)
    {
        AcheteurQuizScore += value;

    }

    public void ResetCurrentAcheteurQuizScore(int score, Text PointText)
    {
        AcheteurQuizScore = score;
        PointText.text = AcheteurQuizScore.ToString();
    }

    public void SetCurrentMandatScore(int score)
    {
        MandatQuizScore = score;
    }

    public void AddValueToMandatScore(int value)
    {
        
        MandatQuizScore += value;
    }

    public void ResetMandatScore(int score, Text PointText)
    {
        
        MandatQuizScore = score;
        PointText.text = MandatQuizScore.ToString();
    }

    /// <summary>
    /// GameDataStartValues uses this to restore the saved Mandats round count from PlayerPrefs.
    /// </summary>
    public void SetMandatsRounds(int score)
    {
        MandatsRoundsCounter = score;
    }

    public void AddValueToMandatsRounds(int value)
    {
        
        MandatsRoundsCounter += value;
    }

    public void ResetMandatsRounds(int score, Text PointText)
    {
        
        MandatsRoundsCounter = score;
        PointText.text = MandatsRoundsCounter.ToString();
    }

    public void SetCompromisRounds(int score)
    {
        CompromisRoundsCounter = score;
    }

    public void AddValueToCompromisRounds(int value)
    {
        CompromisRoundsCounter += value;
    }

    public void ResetCompromisRounds(int score, Text PointText)
    {
        CompromisRoundsCounter = score;
        PointText.text = CompromisRoundsCounter.ToString();
    }

    public void SetCurrentCompromisScore(int score)
    {
        CompromisQuizScore = score;
    }

    public void AddValueToCompromisScore(int value)
    {
        
        CompromisQuizScore += value;
    }

    public void ResetCompromisScore(int score, Text PointText)
    {
        
        CompromisQuizScore = score;
        PointText.text = CompromisQuizScore.ToString();
    }
}
