/*
 * Holds four scene objects assigned in the Inspector. It shows or hides the login and restart
 * panels on request. The two house caches are only handed out, never changed here.
 */
using UnityEngine;

public class UiActivator : MonoBehaviour
{
    [SerializeField]
    private GameObject LoginPanel;

    [SerializeField]
    private GameObject RestartGamePanel;

    [SerializeField]
    private GameObject VendeursHouseCache;

    [SerializeField]
    private GameObject AcheteursHouseCache;

    public void ActivateLoginPanel(bool active)
    {
        LoginPanel.SetActive(active);
    }

    public void ActivateRestartGamePanel(bool active)
    {
        RestartGamePanel.SetActive(active);
    }

    public GameObject GetVendeursHouseCache()
    {
        return VendeursHouseCache;
    }

    public GameObject GetAcheteursHouseCache()
    {
        return AcheteursHouseCache;
    }
}
