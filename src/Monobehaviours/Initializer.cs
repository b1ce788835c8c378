/*
 * Loads the question model from Questions.json in StreamingAssets during Awake, so scripts calling
 * GetModel in Start already find it loaded.
 */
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
        QuestionModel.Deserialize(out qm, System.IO.Path.Combine(Application.streamingAssetsPath, "Questions.json"));
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
