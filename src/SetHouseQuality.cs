/*
 * Turns the house quality chosen in the inspector into the buyer quiz score stored on
 * GameData.Instance: Good gives 3, Avarage 2 and Bad 1. Each case then logs the score read back
 * from GameData.
 */
using UnityEngine;

public class SetHouseQuality : MonoBehaviour
{
    public enum HouseQuality
    {
        Good,
        Avarage,
        Bad

    };

    int test;

    /// <summary>
    /// Read when CheckHouseQuality is called, so changing this value before the call changes the
    /// score that gets set.
    /// </summary>
    [SerializeField] private HouseQuality houseQuality;
    public void CheckHouseQuality()
    {
        switch (houseQuality)
        {
            case HouseQuality.Good:
                GameData.Instance.SetAcheteurQuizScore(3);
                Debug.Log("House quality is GOOD and AcheteurQuizScore is " + GameData.Instance.AcheteurQuizScore);
                break;
            case HouseQuality.Avarage:
                GameData.Instance.SetAcheteurQuizScore(2);
                Debug.Log("House quality is AVARAGE and AcheteurQuizScore is " + GameData.Instance.AcheteurQuizScore);
                break;
            case HouseQuality.Bad:
                GameData.Instance.SetAcheteurQuizScore(1);
                Debug.Log("House quality is BAD and AcheteurQuizScore is " + GameData.Instance.AcheteurQuizScore);
                break;
        }
    }

    void Start()
    {
    }

    void Update()
    {

    }
}
