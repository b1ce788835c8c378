using UnityEngine;

public class Initializer : MonoBehaviour
{
    QuestionModel qm;

    public QuestionModel GetModel()
    {
        return qm;
    }

    void Awake()
    {
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
