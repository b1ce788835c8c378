/*
 * When clicked, copies each TextContents entry's text into the Text at the same index and skips
 * null pairs. TextContents needs at least Texts.Length entries.
 */
using UnityEngine;
using UnityEngine.UI;

public class QuizContentSetter : MonoBehaviour
{
    [SerializeField]
    private Text[] Texts;
    [SerializeField]
    private Text[] TextContents;

    public void OnClick()
    {
        for (int i = 0; i < Texts.Length; i++)
        {
            if (TextContents[i] != null && Texts[i] != null)
            {
                Texts[i].text = TextContents[i].text;
            }
        }
    }
}
