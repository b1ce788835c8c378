using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Plays the example's scene with the example's commands: each game starts on a new scene.
public static class Game
{
    // Takes the first seller's house as a mandate and opens the mandates.
    public static readonly string[] AcceptDupont = { "click OuvrirVendeurs", "click MaisonDupont", "click Accepter", "click Retour", "click OuvrirMandats" };

    /// <summary>
    /// Game statics outlive a test, so they are reset before each new scene; with clearSave false
    /// the save stays, for Continue.
    /// </summary>
    public static Host Start(bool clearSave = true)
    {
        if (clearSave)
        {
            PlayerPrefs.DeleteAll();
        }
        MainMenuBoolsManager.VendeurButtonIsClicked = false;
        MainMenuBoolsManager.AcheteurButtonIsClicked = false;
        MainMenuBoolsManager.MandatButtonIsClicked = false;
        QuestionCounterCheck.countCheck = 0;
        MainMenuActionsAndStaticValues.AppDVndReportValue = 0;
        return Host.Start();
    }

    public static Host NewGame()
    {
        Host host = Start();
        Do(host, "type agence", "click Entrer", "click NouvellePartie");
        return host;
    }

    public static Host Continue()
    {
        Host host = Start(false);
        Do(host, "type agence", "click Entrer", "click Continuer");
        return host;
    }

    public static void Do(Host host, params string[] commands)
    {
        foreach (string command in commands)
        {
            // A non-null result from Run fails the test and shows that result.
            Assert.Null(host.Run(command));
        }
    }

    public static bool Shows(Host host, string name)
    {
        return host.Find<Transform>(name) != null;
    }

    // The buttons shown under an active object, such as a group of a list.
    public static string[] Buttons(Host host, string name)
    {
        // Only direct children with a Button count, in child order; a name that is not found
        // throws.
        return PlayerLoop.Children(host.Find<Transform>(name).gameObject).Where(c => c.GetComponent<Button>() != null).Select(c => c.name).ToArray();
    }

    // Reads the seller quiz's sheet until it can start, then answers right, after some wrong answers to one question.
    public static void SellerQuiz(Host host, int wrongAnswers, int wrongQuestion = 0)
    {
        Do(host, "click QuizVendeur");
        while (!Shows(host, "Commencer"))
        {
            Do(host, "click Lire");
        }
        Do(host, "click Commencer");
        string[] right = { "Reponse1", "Reponse2", "Reponse1", "Reponse3" };
        for (int i = 0; i < right.Length; i++)
        {
            // All wrong answers go to one question: with 2 wrong at question 0, Reponse2 is tried
            // twice before Reponse1.
            for (; wrongAnswers > 0 && i == wrongQuestion; wrongAnswers--)
            {
                string wrong = right[i] == "Reponse1" ? "Reponse2" : "Reponse1";
                Do(host, "toggle " + wrong, "click Valider", "click Reessayer");
            }
            Do(host, "toggle " + right[i], "click Valider");
            // The fourth answer has no Suivant after it.
            if (i < 3)
            {
                Do(host, "click Suivant");
            }
        }
    }
}
