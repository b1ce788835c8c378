/*
 * Turns off every object in GO at once, delay seconds after OnClick. Repeated clicks each start
 * their own timer rather than restarting one.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DeactivateAfterSeconds : MonoBehaviour
{
    [SerializeField] private float delay;
    [SerializeField] private GameObject[] GO;

    void Start()
    {
    }

    void Update()
    {

    }

    IEnumerator ProcessClose()
    {
        yield return new WaitForSeconds(delay);

        foreach (var gameObject in GO)
        {
            gameObject.SetActive(false);
        }

        yield return null;
    }


    public void OnClick()
    {
        StartCoroutine(ProcessClose());
    }

}
