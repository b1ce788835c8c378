/*
 * Checks the toggles against the current question's correct index. Any wrong toggle shows the
 * false panel; otherwise the correct panel shows, the quiz moves on and all toggles are cleared.
 */
using UnityEngine;
using UnityEngine.UI;

public class ValiderView : MonoBehaviour
{
    [SerializeField]
    private QuizPanelView PanelView;

    [SerializeField]
    private Initializer Model;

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
        int correctIndex = Model.GetModel().CorrectIndices[PanelView.GetCurrentIndex()];
        for (int i = 0; i < Answers.Length; ++i)
        {
            // A toggle fails if it is on but not the correct one, or off while it is the correct
            // one. With correct index 2, only toggle 2 being on passes.
            if ((Answers[i].isOn && i != correctIndex) || (!Answers[i].isOn && i == correctIndex))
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
