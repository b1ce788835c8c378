/*
 * Data classes for a quiz: parallel lists of questions, each question's answers and the index of
 * its correct answer. They are read from and written to JSON files with Newtonsoft.Json. Entries
 * line up by position, so question n uses AnswerList[n] and CorrectIndices[n].
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class AnswerListModel
{
    public AnswerListModel(List<string> answers)
    {
        Answers = answers;
    }

    /// <summary>
    /// Starts with an empty list rather than null.
    /// </summary>
    public AnswerListModel()
    {
        Answers = new List<string>();
    }

    public List<string> Answers { get; private set; }
}

public class QuestionModel
{
    public QuestionModel(List<string> questions, List<AnswerListModel> answerList, List<int> correctIndices)
    {
        Questions = questions;
        AnswerList = answerList;
        CorrectIndices = correctIndices;
    }

    public List<string> Questions { get; private set; }

    public List<AnswerListModel> AnswerList { get; private set; }

    public List<int> CorrectIndices { get; private set; }

    public void Print()
    {
        foreach (string s in Questions)
        {
            Debug.Log(s);
        }

        foreach (AnswerListModel a in AnswerList)
        {
            foreach (string s in a.Answers)
            {
                Debug.Log(s);
            }
        }

        foreach (int i in CorrectIndices)
        {
            Debug.Log(i);
        }
    }

    public static void Serialize(QuestionModel model, string path)
    {
        File.WriteAllText(path, JsonConvert.SerializeObject(model));
    }

    public static void Deserialize(out QuestionModel qm, string path)
    {
        string json = File.ReadAllText(path);
        // With no parameterless constructor, Json.NET builds the model through the three-argument
        // constructor, matching JSON keys to its parameter names.
        qm = JsonConvert.DeserializeObject<QuestionModel>(json);
    }

}
