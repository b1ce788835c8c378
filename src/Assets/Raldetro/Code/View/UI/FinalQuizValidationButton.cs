/*
 * Shows one final panel chosen by the shared count of wrong answers.
 */
using UnityEngine;

public class FinalQuizValidationButton : MonoBehaviour
{
    [SerializeField]
    private GameObject FinalPanel0_1;

    [SerializeField]
    private GameObject FinalPanel2_3;

    [SerializeField]
    private GameObject FinalPanel4_10;

    public void OnClick()
    {
        // 0 or 1 wrong picks the first panel, 2 or 3 the second, and 4 or more the third. The
        // other panels are left as they were.
        if (AnswerValues.INCORRECT_COUNTER < 2)
        {
            FinalPanel0_1.SetActive(true);
        }

        else if(AnswerValues.INCORRECT_COUNTER < 4)
        {
            FinalPanel2_3.SetActive(true);
        }

        else
        {
            FinalPanel4_10.SetActive(true);
        }
    }

}
