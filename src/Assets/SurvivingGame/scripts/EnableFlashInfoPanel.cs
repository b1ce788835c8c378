/*
 * Activates every listed panel after the same delay, starting one coroutine per panel so that they
 * all appear together.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EnableFlashInfoPanel : MonoBehaviour
{

    [SerializeField]
    private GameObject[] FlashInfoPanel;

    [SerializeField]
    private float delay;
    
    public void EnableFlashInfo()
    {
        for(int i = 0 ; i < FlashInfoPanel.Length ; i++)
        {
            StartCoroutine(ProcessActivate(FlashInfoPanel[i], delay));
        }
    }

    IEnumerator ProcessActivate(GameObject panel, float delay)
    {
        // Coroutines stop if this GameObject is deactivated, so panels not yet shown would then
        // stay hidden.
        yield return new WaitForSeconds(delay);
        panel.SetActive(true);
    }
}
