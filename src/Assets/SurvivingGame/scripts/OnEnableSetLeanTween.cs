using UnityEngine;

public class OnEnableSetLeanTween : MonoBehaviour
{
    [SerializeField]
    private float time;

    void OnEnable()
    {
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
