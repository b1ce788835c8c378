/*
 * Adds one to the shared correct-answer count each time this panel is enabled.
 */
using UnityEngine;

public class SuccesPanelIsActive : MonoBehaviour
{
    private void OnEnable()
    {
        AnswerValues.CORRECT_COUNTER += 1;
    }

    private void OnDisable()
    {
        
    }
}
