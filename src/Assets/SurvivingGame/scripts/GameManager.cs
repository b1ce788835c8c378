/*
 * Drives scene start and restart. Awake resolves the UiActivator and indexes both house caches,
 * and Start shows the login panel half a second later. Public methods check for game end, restart
 * the scene or quit.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameManager : MonoBehaviour
{
    [SerializeField]
    private UiActivator uiActivator;

    private void Awake()
    {
        // SetReferences must run first, because SetHousesIndexes reads uiActivator.
        SetReferences();
        SetHousesIndexes();
    }

    // Start is called before the first frame update
    void Start()
    {
        StartGame();
    }

    // Update is called once per frame
    void Update()
    {
    }

    private void SetReferences()
    {
        if (uiActivator == null)
        {
            uiActivator = this.gameObject.GetComponent<UiActivator>();
        }
    }

    public void CheckGameStatus()
    {
        // The restart panel appears only when both counts are exactly 0; a negative count does not
        // trigger it.
        if (MainMenuData.Instance.VendeursValue == 0 && MainMenuData.Instance.MandatsValue == 0)
        {
            uiActivator.ActivateRestartGamePanel(true);
        }
    }

    public void ResetPlayerPrefs()
    {
        PlayerPrefs.DeleteAll();
    }

    private void SetHousesIndexes()
    {
        uiActivator.GetVendeursHouseCache().GetComponent<SetOriginalHouseIndex>().SetHouses();
        uiActivator.GetAcheteursHouseCache().GetComponent<SetOriginalHouseIndex>().SetHouses();
    }

    private void StartGame()
    {
        EnableStartGamePanel();
    }

    private void EnableStartGamePanel()
    {
        StartCoroutine(EnableStartGamePanelProcess(0.5f));
    }

    IEnumerator EnableStartGamePanelProcess(float delay)
    {
        yield return new WaitForSeconds(delay);
        uiActivator.ActivateLoginPanel(true);
    }

    public void RestartGame()
    {
        // All PlayerPrefs are deleted before the reload, so the reloaded scene finds no saved
        // round counters and GameDataStartValues.SetRoundsValue uses its fallback values.
        ResetPlayerPrefs();
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }

    public void QuitGame()
    {
        Application.Quit();
    }


}
