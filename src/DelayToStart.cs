/*
 * Picks between a new-game path and a continue path, both shown after the same delay. If SetFlag
 * runs before StartGame, the new-game object is shown. Otherwise the continue object is shown and
 * another object is hidden at the same delay.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DelayToStart : MonoBehaviour
{

    [SerializeField] private float delay;
    [SerializeField] private GameObject ActivateNewGameObject;
    [SerializeField] private GameObject ActivateContinueGameObject;
    [SerializeField] private GameObject DeactivateContinueGameObject;
    [SerializeField] private bool flag;


    void Start()
    {
        // Reset on Start so the serialized value is overridden. The continue path stays the
        // default until SetFlag runs.
        flag = false;
    }

    public void SetFlag()
    {
        flag = true;
    }

    public void StartGame()
    {
        if (flag)
        {
            StartCoroutine(ProcessNewGame(delay, ActivateNewGameObject));
        }
        else
        {
            StartCoroutine(ProcessContinueGame(delay, ActivateContinueGameObject));
            StartCoroutine(ProcessDeactivateGameObject(delay, DeactivateContinueGameObject));
        }
    }

    IEnumerator ProcessDeactivateGameObject(float seconds, GameObject go)
    {
        yield return new WaitForSeconds(seconds);
        go.SetActive(false);
    }

    IEnumerator ProcessNewGame(float seconds, GameObject go)
    {
        yield return new WaitForSeconds(seconds);
        go.SetActive(true);
    }

    IEnumerator ProcessContinueGame(float seconds, GameObject go)
    {
        yield return new WaitForSeconds(seconds);
        go.SetActive(true);
    }


}
