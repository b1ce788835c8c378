using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// RequireComponent makes Unity add a Toggle when this component is added.
/// </summary>
[RequireComponent(typeof(Toggle))]
public class AnswerView : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        
    }


}
