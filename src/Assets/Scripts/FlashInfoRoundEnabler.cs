/*
 * Hides every flash-info quiz object, then reactivates the one whose array position equals
 * GameData.Instance.FlashInfoValue.
 */
using UnityEngine;

public class FlashInfoRoundEnabler : MonoBehaviour
{
    [SerializeField]
    private AdvancedQuizContentSetter[] FlashInfoQuizes;
   



    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void IsEnabled()
    {





        foreach (var go in FlashInfoQuizes)
        {
            go.gameObject.SetActive(false);
        }
        // Only values 0 to 3 are handled, which needs at least four entries; any other value
        // leaves all quizzes inactive.
        switch (GameData.Instance.FlashInfoValue)
        {
            case 0:

                FlashInfoQuizes[0].gameObject.SetActive(true);
                break;
            case 1:
                FlashInfoQuizes[1].gameObject.SetActive(true);
                break;
            case 2:
                FlashInfoQuizes[2].gameObject.SetActive(true);
                break;
            case 3:
                FlashInfoQuizes[3].gameObject.SetActive(true);
                break;
        }



    }
}
