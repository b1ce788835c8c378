using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// Exposes this object's OnEnable and OnDisable as inspector events.
/// </summary>
[System.Serializable]
public class EventBasedActions : MonoBehaviour
{
    [System.Serializable]
    public class OnEnableStarter : UnityEvent{}

    [System.Serializable]
    public class OnDisableStarter : UnityEvent{}

    [SerializeField]
    public OnEnableStarter onEnable;

    [SerializeField]
    public OnDisableStarter onDisable;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnEnable()
    {
        // Unity calls OnEnable each time the object becomes active, including the first time after
        // load, before Start.
        if(onEnable != null)
            onEnable.Invoke();
    }

    void OnDisable()
    {
    if(onDisable != null)
            onDisable.Invoke();
    }
}
