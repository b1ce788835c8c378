using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Text))]
public class SetPoints : MonoBehaviour
{
    /// <summary>
    /// Shows the count as it stands when enabled. Later changes are not shown until the next
    /// enable.
    /// </summary>
    private void OnEnable()
    {
        GetComponent<Text>().text = AnswerValues.CORRECT_COUNTER.ToString();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
