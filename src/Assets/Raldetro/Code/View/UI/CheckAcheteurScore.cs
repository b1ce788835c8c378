/*
 * On click, shows exactly one of three panels based on the buyer quiz score in GameData and hides
 * the other two. Nothing happens unless all three panel references are set.
 */
using UnityEngine;
using UnityEngine.UI;

public class CheckAcheteurScore : MonoBehaviour
{
    [SerializeField]
    private GameObject FourPointsPanel;

    [SerializeField]
    private GameObject ThreePointsPanel;

    [SerializeField]
    private GameObject LessThenThreePointsPanel;

    public void OnClick()
    {
        if (FourPointsPanel != null && ThreePointsPanel != null && LessThenThreePointsPanel != null)
        {
            // A score of 5 falls here along with 4, and 3 gets its own panel. A score of 2, 0 or
            // below falls to the last branch, so every int picks one panel.
            if (GameData.Instance.AcheteurQuizScore >= 4)
            {
                FourPointsPanel.SetActive(true);
                ThreePointsPanel.SetActive(false);
                LessThenThreePointsPanel.SetActive(false);
            }
            else if (GameData.Instance.AcheteurQuizScore == 3)
            {
                ThreePointsPanel.SetActive(true);
                FourPointsPanel.SetActive(false);
                LessThenThreePointsPanel.SetActive(false);
            }
            else if (GameData.Instance.AcheteurQuizScore < 3)
            {
                LessThenThreePointsPanel.SetActive(true);
                ThreePointsPanel.SetActive(false);
                FourPointsPanel.SetActive(false);
            }
        }
    }

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
