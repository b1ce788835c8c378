/*
 * Shows the current question and its answers from the Initializer's model in the Text fields. It
 * starts at the first question and moves forward through SetNextValues.
 */
using UnityEngine;
using UnityEngine.UI;

public class QuizPanelView : MonoBehaviour
{
    [SerializeField]
    private Text Question;

    [SerializeField]
    private Text[] Answers = new Text[6];

    [SerializeField]
    private Initializer Model;

    private int m_qIndex;
    // Start is called before the first frame update
    void Start()
    {
        m_qIndex = 0;
        SetValues(0);
    }

    private void SetValues(int index)
    {
        Question.text = Model.GetModel().Questions[index];
        // Clears every slot first, so a question with fewer answers than the previous one leaves
        // no old text behind.
        foreach (Text answer in Answers)
        {
            answer.text = "";
        }
        for (int i = 0; i < Model.GetModel().AnswerList[index].Answers.Count; ++i)
        {
            Answers[i].text = Model.GetModel().AnswerList[index].Answers[i];
        }
    }

    public void SetNextValues()
    {
        // At the last question the index stays put, so that question is shown again.
        if (m_qIndex < Model.GetModel().Questions.Count-1)
        {
            m_qIndex++;
        }
        SetValues(m_qIndex);
    }

    public int GetCurrentIndex()
    {
        return m_qIndex;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
