using UnityEngine;

/// <summary>
/// Holds inspector-set initial and final positions plus a duration.
/// </summary>
public class LeanTweenPersonsList : MonoBehaviour
{
    [SerializeField]
    private Vector3 LerpFinalPositon;

    [SerializeField]
    private Vector3 LerpInitialPosition;

    [SerializeField]
    private float TimeToScale;

    public void OnClick(){
    }

    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }
}
