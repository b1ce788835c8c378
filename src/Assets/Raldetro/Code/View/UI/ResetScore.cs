/*
 * On enable, optionally resets the seller quiz score in GameData and optionally shows the buyer
 * quiz score in the label. Two public methods reset the mandate or buyer score through GameData,
 * passing the same label.
 */
using UnityEngine;
using UnityEngine.UI;

public class ResetScore : MonoBehaviour
{
    [SerializeField]
    private bool Reset;

    [SerializeField]
    private bool AcheteurScore;

    [SerializeField]
    private Text PointText;

    private void OnEnable()
    {
        if(Reset)
        {
            GameData.Instance.ResetCurrentVendeurQuizScore(0, PointText);
        }

        if (AcheteurScore)
        {
            PointText.text = GameData.Instance.AcheteurQuizScore.ToString();
        }

    }

    public void ResetMandatScore()
    {
        GameData.Instance.ResetMandatScore(0,PointText);
    }

    public void ResetAcheteurQuizScore()
    {
        GameData.Instance.ResetCurrentAcheteurQuizScore(0,PointText);
        Debug.Log("Acheteur Quizz Score is " + GameData.Instance.AcheteurQuizScore);

    }
}
