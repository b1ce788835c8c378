/*
 * On scene start, chooses which menu buttons to show based on whether a saved HOUSE_INDEX key
 * exists. With the key, Continue and the second new-game button appear. Without it, only the first
 * new-game button appears.
 */
using UnityEngine;
using UnityEngine.UI;

public class FirstTimeStartGame : MonoBehaviour
{

    [SerializeField] private GameObject ContinueButton;
    [SerializeField] private GameObject FirstTimeNewGameButton;
    [SerializeField] private GameObject SecondTimeNewGameButton;
    [SerializeField] private GameObject quitButton;

    void Start()
    {
        if (PlayerPrefs.HasKey("HOUSE_INDEX")) 
        {
            ContinueButton.SetActive(true);
            FirstTimeNewGameButton.SetActive(false);
            SecondTimeNewGameButton.SetActive(true);
        }

        else
        {
            ContinueButton.SetActive(false);
            FirstTimeNewGameButton.SetActive(true);
            SecondTimeNewGameButton.SetActive(false);
        }
        
        // quitButton is optional and is shown only when assigned.
        if (quitButton != null)
        {
            quitButton.SetActive(true);
        }
    }

    void Update()
    {

    }

}
