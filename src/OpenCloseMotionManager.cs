/*
 * Calls open or close on EMOpenCloseMotion components one after another, each after its own delay
 * counted from the previous step. OpenConditionedH opens them only when the element selected in
 * ScrollRectSnap_CS was reported; otherwise it does nothing.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class OpenCloseMotionManager : MonoBehaviour
{
    [SerializeField] private EMOpenCloseMotion[] OpenMotions;
    /// <summary>
    /// Entries are index-matched to OpenMotions, and this array needs at least as many entries.
    /// CloseMotionsDelay follows the same rule for CloseMotions.
    /// </summary>
    [SerializeField] private float[] OpenMotionDelay;

    [SerializeField] private EMOpenCloseMotion[] CloseMotions;
    [SerializeField] private float[] CloseMotionsDelay;

    void Start()
    {
    }

    void Update()
    {

    }

    public void OpenMotionsOnClick()
    {
        StartCoroutine(ProcessOpenMotions());
    }

    public void CloseMotionsOnClick()
    {
        StartCoroutine(ProcessCloseMotions());
    }

    public void OpenMotionConditioned(bool house)
    {
        if (house)
        {
            StartCoroutine(ProcessOpenMotions());
        }
    }

    public void OpenConditionedH()
    {
        OpenMotionConditioned(ScrollRectSnap_CS.SelectedElementWasReported());
    }


    IEnumerator ProcessOpenMotions()
    {
        for(int i = 0; i < OpenMotions.Length; i++)
        {
            // Example: delays {0, 0.5} open the first motion after a zero-length wait and the
            // second half a second later.
            yield return new WaitForSeconds(OpenMotionDelay[i]);
            OpenMotions[i].Open(true);
        }
    }

    IEnumerator ProcessCloseMotions()
    {
        for(int i = 0; i < CloseMotions.Length; i++)
        {
            yield return new WaitForSeconds(CloseMotionsDelay[i]);
            CloseMotions[i].Close(false);
        }
    }

}
