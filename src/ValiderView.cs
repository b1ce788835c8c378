using UnityEngine;
using UnityEngine.UI;

public class ValiderView : MonoBehaviour
{
    [SerializeField]
    private QuizPanelView PanelView;

    [SerializeField]
    private QuestionModel Model;

    [SerializeField]
    private Toggle[] Answers;

    [SerializeField]
    private GameObject FalsePanel;

    [SerializeField]
    private GameObject CorrectPanel;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void OnClick()
    {
        for (int i = 0; i < Answers.Length; ++i)
        {
            if ((Answers[i].isOn && !Model.CorrectIndices.Contains(i)) || (!Answers[i].isOn && Model.CorrectIndices.Contains(i)))
            {
                FalsePanel.SetActive(true);
                return;
            }
        }
        CorrectPanel.SetActive(true);
        PanelView.SetNextValues();

        foreach (Toggle t in Answers)
        {
            t.isOn = false;
        }
    }


}
