/*
 * Turns objects on or off one after another. Each object waits its own delay, counted from the
 * previous step, so the delays add up. Activate and Deactivate each start an independent
 * coroutine.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ActivateDeactivateManager : MonoBehaviour
{

    [SerializeField] private GameObject[] GameObjectsToActivate;
    [SerializeField] private GameObject[] GameObjectsToDeactivate;
    /// <summary>
    /// Entry i is the wait before object i, so this array needs at least as many entries as its
    /// object array. Example: {1, 2} turns the first object on at 1 s and the second at 3 s.
    /// </summary>
    [SerializeField] private float[] DelayToActivate;
    [SerializeField] private float[] DelayToDeactivate;

    public void Activate()
    {
        StartCoroutine(ProcessHouseDetailsActivation());
    }

    public void Deactivate()
    {
        StartCoroutine(ProcessHouseDetailsDeactivation());
    }

    IEnumerator ProcessHouseDetailsActivation()
    {
        for(int i = 0; i < GameObjectsToActivate.Length; i++)
        {
            yield return new WaitForSeconds(DelayToActivate[i]);
            GameObjectsToActivate[i].SetActive(true);
        }
    }

    IEnumerator ProcessHouseDetailsDeactivation()
    {
        for(int i = 0; i < GameObjectsToDeactivate.Length; i++)
        {
            yield return new WaitForSeconds(DelayToDeactivate[i]);
            GameObjectsToDeactivate[i].SetActive(false);
        }
    }
}
