/*
 * Turns on every object in GO at once, delay seconds after OnClick starts the coroutine. Each
 * click starts its own timer rather than restarting an earlier one.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ActivateAfterSeconds : MonoBehaviour
{
    [SerializeField] private float delay;
    [SerializeField] private GameObject[] GO;

    void Start()
    {
    }

    void Update()
    {

    }

    IEnumerator ProcessOpen()
    {
        yield return new WaitForSeconds(delay);

        foreach (var gameObject in GO)
        {
            gameObject.SetActive(true);
        }

        yield return null;
    }


    public void OnClick()
    {
        StartCoroutine(ProcessOpen());
    }

}
