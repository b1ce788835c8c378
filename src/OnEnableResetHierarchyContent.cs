/*
 * Each time this object is enabled, hides one list of objects and then shows the other. An object
 * in both lists ends up active because enabling runs second.
 */
using UnityEngine;

public class OnEnableResetHierarchyContent : MonoBehaviour
{
    [SerializeField] private GameObject[] HierarchyContentToDisable;
    [SerializeField] private GameObject[] HierarchyContentToEnable;


    void OnEnable()
    {
        foreach (var item in HierarchyContentToDisable)
        {
            item.SetActive(false);
        }

        foreach (var item in HierarchyContentToEnable)
        {
            item.SetActive(true);
        }
    }


}
