/*
 * Each time the object is enabled, this starts two things in parallel. One is a staged activation,
 * where each object waits its own delay after the previous one. The other deactivates all listed
 * objects together after WaitToDeactivate.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class OnEnableUltimateActivatorDeactivaator : MonoBehaviour
{

    [SerializeField] private GameObject[] ObjectsToActivate;
    [SerializeField] private GameObject[] ObjectsToDeactivate;
    private float WaitToActivate;
    [SerializeField] private float[] ArraySecondsToActivate;
    /// <summary>
    /// Private and unserialized, so as shown it holds 0 and the deactivation wait has zero length.
    /// </summary>
    private float WaitToDeactivate;

    void OnEnable()
    {
        StartCoroutine(NewActivateProcess());
        StartCoroutine(ProcessDeactivate());

    }

    IEnumerator ProcessActivate()
    {
        yield return new WaitForSeconds(WaitToActivate);

        foreach (var gameObject in ObjectsToActivate)
        {
            gameObject.SetActive(true);
        }

        yield return null;
    }

    IEnumerator ProcessDeactivate()
    {
        yield return new WaitForSeconds(WaitToDeactivate);

        foreach (var gameObject in ObjectsToDeactivate)
        {
            gameObject.SetActive(false);
        }
        yield return null;
    }

    IEnumerator NewActivateProcess()
    {
        for(int i = 0; i < ObjectsToActivate.Length; i++)
        {
            // Delays accumulate: {1, 1} shows the first object at 1 s and the second at 2 s after
            // enabling.
            yield return new WaitForSeconds(ArraySecondsToActivate[i]);
            ObjectsToActivate[i].SetActive(true);
        }
    }

}
