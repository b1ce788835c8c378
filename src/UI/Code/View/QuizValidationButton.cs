using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Validates the quizes and distributes them to the next quiz or the quiz success panel.
/// </summary>
public class QuizValidationButton : MonoBehaviour
{
    /// <summary>
    /// Every button needs both a Toggle and an AnswerValues component.
    /// </summary>
    [SerializeField]
    private GameObject[] Buttons;

    [SerializeField]
    private GameObject SuccessPanel;

    [SerializeField]
    private GameObject FailPanel;

    [SerializeField]
    private GameObject NoAnswersSelectedPanel;

    /// <summary>
    /// Is this the first click (to reset the counter).
    /// </summary>
    [SerializeField]
    private bool isFirst;


    /// <summary>
    /// Is this the last click (indicates to move to the final points).
    /// </summary>
    [SerializeField]
    private bool isLast;

    [SerializeField]
    private GameObject[] Panels;

    [SerializeField]
    private int MaxNumberOfCorrectQuestions = 4;
    #region Life Cycle Methods

    /// <summary>
    /// Only the first quiz resets the counters, and it does so again on every re-enable.
    /// </summary>
    private void OnEnable()
    {
        if(isFirst)
        {
            AnswerValues.INCORRECT_COUNTER = 0;
            AnswerValues.CORRECT_COUNTER = 0;
        }
    }

    void Start()
    {

    }

    void Update()
    {

    }
    #endregion Life Cycle Methods

    /// <summary>
    /// Panels needs at least 5 entries for counts 0 to 4. A count above 4 matches no case, and no
    /// panel opens.
    /// </summary>
    protected virtual void SpecificLogic()
    {
        //this function is responsible to call the right panel
        //inside of the last panel of a quiz depending on the
        //reached points
        switch(AnswerValues.CORRECT_COUNTER)
        {
            case 0:
                Activate(Panels[0], true);
                break;
            case 1:
                Activate(Panels[1], true);
                break;
            case 2:
                Activate(Panels[2], true);
                break;
            case 3:
                Activate(Panels[3], true);
                break;
            case 4:
                Activate(Panels[4], true);
                break;
        }
    }
    /// <summary>
    /// An answer is right only if every toggle matches its expected value. For example, expected
    /// on/off/on with on/off/off chosen counts as a failure.
    /// </summary>
    public virtual void OnClick()
    {
        bool noneSelected = true;
        bool atLeastOneFalse = false;
        foreach (GameObject g in Buttons)
        {
            bool answer = g.GetComponent<Toggle>().isOn;
            bool correctAnswer = g.GetComponent<AnswerValues>().GetCorrectValue();
            if (answer)
            {
                noneSelected = false;
            }
            if (answer != correctAnswer)
            {
                atLeastOneFalse = true;
            }
        }

        // With nothing selected, neither counter changes. The question counts as neither right nor
        // wrong.
        if (noneSelected)
        {
            Activate(NoAnswersSelectedPanel, true);
            if(isLast)
            {
                SpecificLogic();
            }
        }
        else
        {
            if (atLeastOneFalse)
            {
                // On the last question, the fail panel opens alongside the final panel.
                Activate(FailPanel, true);
                AnswerValues.INCORRECT_COUNTER++;
                if(isLast)
                {
                    Debug.LogError("Specific Logic");
                  SpecificLogic();
                }
            }
            else
            {
                // The counter is incremented before SpecificLogic, so the last answer counts in
                // the choice of panel.
                AnswerValues.CORRECT_COUNTER++;
                if (isLast == false)
                {
                    Activate(SuccessPanel, true);
                }
                else
                {
                    SpecificLogic();
                }
            }
        }
    }

    /// <summary>
    /// An unassigned target is logged instead of throwing, so the rest of the click still runs.
    /// </summary>
    private void Activate(GameObject g, bool activeState)
    {
        if (g != null)
        {
            g.SetActive(activeState);
        }
        else
        {
            Debug.LogWarning("A gameobject in " + this.name + " is null. Is that a problem?");
        }
    }
}
