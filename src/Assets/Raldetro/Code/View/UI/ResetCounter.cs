/*
 * Each time this object is enabled, sets the shared incorrect-answer count back to zero.
 */
using UnityEngine;

public class ResetCounter : MonoBehaviour
{
    private void OnEnable()
    {
            AnswerValues.INCORRECT_COUNTER = 0;
            Debug.Log("INCORRECT COUNTER: " + AnswerValues.INCORRECT_COUNTER);
    }
}
