/*
 * On every enable, sets the shared correct-answer count to zero and shows that zero in the
 * assigned points label.
 */
using UnityEngine;
using UnityEngine.UI;

public class ResetCounterOnEnable : MonoBehaviour
{
    [SerializeField]
    private Text PointsText;

    private void OnEnable()
    {
        AnswerValues.CORRECT_COUNTER = 0;
        PointsText.text = AnswerValues.CORRECT_COUNTER.ToString();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
