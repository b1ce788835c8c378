/*
 * Toggles objects on individual timers by starting one coroutine per object at the same moment.
 * Each delay is therefore counted from the Activate or Deactivate call, not from the previous
 * object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CoroutineActivatorDeactivator : MonoBehaviour
{
    [SerializeField] private GameObject[] ObjectsToActivate;
    /// <summary>
    /// Entries are index-matched to ObjectsToActivate, and this array needs at least as many
    /// entries. Example: {1, 2} switches the objects on at 1 s and at 2 s after Activate.
    /// </summary>
    [SerializeField] private float[] ArraySecondsToActivate;

    [SerializeField] private GameObject[] ObjectsToDeactivate;
    [SerializeField] private float[] ArraySecondsToDeactivate;

    void OnEnable()
    {
    }

    public void Activate()
    {
        ActivateProcess();
    }

    public void Deactivate()
    {
        DeactivateProcess();
    }
    
    void ActivateProcess()
    {
        for (int i = 0; i < ObjectsToActivate.Length; i++)
        {
            StartCoroutine(WaitToActivateCoroutine(ArraySecondsToActivate[i], ObjectsToActivate[i]));
        }
    }

    void DeactivateProcess()
    {
        for (int i = 0; i < ObjectsToDeactivate.Length; i++)
        {
            StartCoroutine(WaitToDeactivateCoroutine(ArraySecondsToDeactivate[i], ObjectsToDeactivate[i]));
            // Logged once per object, not once per call.
            Debug.Log("DeactivatedProcess is called");
        }
    }

    IEnumerator WaitToActivateCoroutine(float seconds, GameObject g)
    {
        yield return new WaitForSeconds(seconds);
        g.SetActive(true);
    }

    IEnumerator WaitToDeactivateCoroutine(float seconds, GameObject g)
    {
        yield return new WaitForSeconds(seconds);
        g.SetActive(false);
    }
}
