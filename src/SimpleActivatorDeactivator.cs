/*
 * Toggles objects immediately, with no delay. Activate turns on every object in its list, and
 * Deactivate turns off every object in the other list; the two lists act independently.
 */
using UnityEngine;

public class SimpleActivatorDeactivator : MonoBehaviour
{
    [SerializeField] private GameObject[] GameObjectsToActivate;
    [SerializeField] private GameObject[] GameObjectsToDeactivate;

    void Start()
    {
    }

    void Update()
    {

    }

    public void Activate()
    {
        foreach (var item in GameObjectsToActivate)
        {
            item.SetActive(true);
        }
    }

    public void Deactivate()
    {
        foreach (var item in GameObjectsToDeactivate)
        {
            item.SetActive(false);
        }
    }


}
