/*
 * Hides every compromise quiz object, then shows the one chosen by the round counter kept in the
 * GameData singleton.
 */
using UnityEngine;

public class CompromisRoundEnabler : MonoBehaviour
{

    [SerializeField]
    private AdvancedQuizContentSetter[] CompromisQuizzes;
    private int gameData=0;
  
   

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void SwitchRounds()
    {
        foreach (var go in CompromisQuizzes)
        {
            go.gameObject.SetActive(false);
        }
       
        // Counter values 0 to 3 pick the quiz at the same array position, e.g. counter 2 activates
        // CompromisQuizzes[2]; any other value leaves every quiz hidden, since all were
        // deactivated above.
        switch (GameData.Instance.CompromisRoundsCounter)
        {
            case 0:

                CompromisQuizzes[0].gameObject.SetActive(true);
                Debug.Log("Compromis Round is " + gameData);
                break;
            case 1:
                CompromisQuizzes[1].gameObject.SetActive(true);
                Debug.Log("Compromis Round is " + gameData);
                break;
            case 2:
                CompromisQuizzes[2].gameObject.SetActive(true);
                Debug.Log("Compromis Round is " + gameData);
                break;
            case 3:
                CompromisQuizzes[3].gameObject.SetActive(true);
                Debug.Log("Compromis Round is " + gameData);
                break;
        }



    }
}
