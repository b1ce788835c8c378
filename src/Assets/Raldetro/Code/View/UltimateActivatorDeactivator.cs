/*
 * Two click handlers each start a coroutine that waits its own inspector delay, then activates or
 * deactivates its list of objects.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UltimateActivatorDeactivator : MonoBehaviour
{
    [SerializeField]
    private GameObject[] ObjectsToActivate;

    [SerializeField]
    private GameObject[] ObjectsToDeactivate;

    [SerializeField]
    private float WaitToActivate;

    [SerializeField]
    private float WaitToDeactivate;

    void Start()
    {
        
    }

    void Update()
    {
        
    }

    public void OnClickActivate()
    {
        // Activation and deactivation run on their own timers, so which change happens first
        // depends on the shorter wait, not on click order.
        StartCoroutine(ProcessActivate());
    }

    public void OnClickDeactivate()
    {
        StartCoroutine(ProcessDeactivate());
    }

    IEnumerator ProcessActivate()
    {
        yield return new WaitForSeconds(WaitToActivate);
        foreach(GameObject go in ObjectsToActivate)
        {
            go.SetActive(true);
        }
        // Waits one more frame after the change before the coroutine ends.
        yield return null;
    }

    IEnumerator ProcessDeactivate()
    {
        yield return new WaitForSeconds(WaitToDeactivate);
        foreach (GameObject go in ObjectsToDeactivate)
        {
            go.SetActive(false);
        }
        yield return null;
    }
}
