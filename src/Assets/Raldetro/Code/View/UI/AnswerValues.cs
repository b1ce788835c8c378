/*
 * Marks one quiz answer as correct or not in the inspector, and holds the shared static counts of
 * correct and incorrect results.
 */
using UnityEngine;
using UnityEngine.UI;

public class AnswerValues : MonoBehaviour
{
    [SerializeField]
    private bool CORRECT_VALUE;

    public static int CORRECT_COUNTER;

    public static int INCORRECT_COUNTER = 0;

    public bool GetCorrectValue()
    {
        return CORRECT_VALUE;
    }
}
