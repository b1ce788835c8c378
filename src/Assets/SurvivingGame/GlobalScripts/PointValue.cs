using UnityEngine;

/// <summary>
/// Public so the inspector and GameDataManager can both write it. GameDataManager copies the quiz
/// total here before updating the label.
/// </summary>
public class PointValue : MonoBehaviour
{
    public int PValue;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
