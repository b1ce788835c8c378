/*
 * Checks single rules and edge cases that the job tests rely on, mostly with the same Game helpers
 * and scripted commands. The last theory skips the scene flow: it builds Customer and Property
 * components, sets their fields through GameScene.Set, and calls EvaluateProperty directly. KF
 * stands for Customer.KEY_FACTOR so the data rows stay short.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using static Game;
using KF = Customer.KEY_FACTOR;

// The rules and branches that the jobs rest on.
public class RuleTests
{
    [Fact]
    public void LoginIsUpperCasedAndReturnLogsInOnlyWithText()
    {
        Host host = Start();
        // Return on an empty field keeps the login panel, while the typed text is shown
        // upper-cased and Return then logs in.
        Do(host, "key Return");
        Assert.True(Shows(host, "Connexion"));
        Do(host, "type agence");
        Assert.Contains("MotDePasse: [AGENCE]", host.Screen());
        Do(host, "key Return");
        Assert.True(Shows(host, "Accueil"));
    }

    [Fact]
    public void HouseListFillsTheLastGroupAndStopsWhenNoHouseRemains()
    {
        Host host = NewGame();
        // The calls ask for five more houses, but Group1 ends full at four with Faure and no
        // Group2 appears, so the list stops adding once no house is left.
        Do(host, "click OuvrirVendeurs", "click DeuxAppels", "click DeuxAppels", "click AppelEntrant");
        Assert.Equal(new[] { "MaisonPetit", "MaisonGarnier", "MaisonRoux", "MaisonFaure" }, Buttons(host, "Group1"));
        Assert.False(Shows(host, "Group2"));
    }

    [Fact]
    public void FlashInfoShowsOnContinueUntilItIsRead()
    {
        Host host = NewGame();
        Do(host, "click OuvrirVendeurs", "click AppelEntrant");
        // The flash-info button is offered again on each Continue until it has been answered.
        host = Continue();
        Assert.True(Shows(host, "LireFlashInfo"));
        Do(host, "click LireFlashInfo", "click ReponseA", "click Continuer");
        host = Continue();
        Assert.False(Shows(host, "LireFlashInfo"));
    }

    [Fact]
    public void RoundsAreLoadedOnContinueAndStartAtZeroInANewGame()
    {
        Host host = NewGame();
        Do(host, AcceptDupont);
        Do(host, "click MandatDupont", "click SignerCompromis", "click Retour",
            "click OuvrirCompromis", "click ReviserCompromis", "click ReponseA", "click Continuer");
        // One finished compromis round is loaded on Continue, so the next review opens on Manche2,
        // while a new game restarts at Manche1.
        host = Continue();
        Do(host, "click OuvrirCompromis", "click ReviserCompromis");
        Assert.True(Shows(host, "Manche2"));
        host = Start(false);
        Do(host, "type agence", "click Entrer", "click NouvellePartie");
        Do(host, AcceptDupont);
        Do(host, "click MandatDupont", "click SignerCompromis", "click Retour", "click OuvrirCompromis", "click ReviserCompromis");
        Assert.True(Shows(host, "Manche1"));
    }

    [Fact]
    public void QuizSheetOffersTheStartAfterThreeReadings()
    {
        Host host = NewGame();
        Do(host, "click QuizVendeur", "click Lire");
        // After a single reading only RetourQuiz is offered; the third reading replaces it with
        // Commencer.
        Assert.True(Shows(host, "RetourQuiz"));
        Assert.False(Shows(host, "Commencer"));
        Do(host, "click Lire", "click Lire");
        Assert.True(Shows(host, "Commencer"));
        Assert.False(Shows(host, "RetourQuiz"));
    }

    [Theory]
    [InlineData(null, "AucuneReponse")]
    [InlineData("toggle Reponse1", "MauvaiseReponse")]
    public void LastQuestionWithoutTheRightAnswerStillShowsThePoints(string answer, string panel)
    {
        Host host = NewGame();
        Do(host, "click QuizVendeur", "click Lire", "click Lire", "click Lire", "click Commencer");
        foreach (string right in new[] { "Reponse1", "Reponse2", "Reponse1" })
        {
            Do(host, "toggle " + right, "click Valider", "click Suivant");
        }
        TextWriter stderr = Console.Error;
        var log = new StringWriter();
        Console.SetError(log);
        // A null row sends only the Valider click, so the last question gets no answer at all.
        Do(host, new[] { answer, "click Valider" }.Where(c => c != null).ToArray());
        Console.SetError(stderr);
        Assert.True(Shows(host, panel));
        // Either way the three earlier right answers still lead to the Bilan3 panel, and nothing
        // containing "is null" may reach Console.Error.
        Assert.True(Shows(host, "Bilan3"));
        Assert.DoesNotContain("is null", log.ToString());
    }

    [Theory]
    [InlineData(1, "SansFaute")]
    [InlineData(2, "QuelquesErreurs")]
    [InlineData(4, "BeaucoupErreurs")]
    public void FinalPanelFollowsTheWrongAnswers(int wrongAnswers, string panel)
    {
        Host host = NewGame();
        SellerQuiz(host, wrongAnswers);
        Do(host, "click Resultat");
        // The final panel follows the number of wrong answers: 1 gives SansFaute, 2 gives
        // QuelquesErreurs and 4 gives BeaucoupErreurs.
        Assert.True(Shows(host, panel));
    }

    [Fact]
    public void QuizCountersStartAgainWithTheQuiz()
    {
        Host host = NewGame();
        SellerQuiz(host, 4);
        Do(host, "click Resultat", "click AvisVendeur", "click Terminer");
        // A perfect second quiz after one with four mistakes must show four points and SansFaute,
        // so the counters restart with each quiz.
        SellerQuiz(host, 0);
        Assert.Contains("Points: 4", host.Screen());
        Do(host, "click Resultat");
        Assert.True(Shows(host, "SansFaute"));
    }

    [Fact]
    public void WrongAnswerAfterTheFirstQuestionLeavesTheSellerHesitant()
    {
        Host host = NewGame();
        // One wrong answer placed after the first question gives a score of 2 and leaves the
        // seller hesitant.
        SellerQuiz(host, 1, 1);
        Assert.Equal(2, GameData.Instance.VendeurQuizScore);
        Do(host, "click Resultat", "click AvisVendeur");
        Assert.True(Shows(host, "VendeurHesitant"));
        Assert.False(Shows(host, "VendeurConvaincu"));
    }

    [Fact]
    public void JsonQuizWithNoAnswerIsFalseAndStaysOnItsLastQuestion()
    {
        Host host = NewGame();
        // Validating with no choice counts as false; after three right answers the quiz stays on
        // its last question.
        Do(host, "click Formation", "click ValiderFormation");
        Assert.True(Shows(host, "Faux"));
        Do(host, "click OkFaux");
        foreach (string choice in new[] { "Choix2", "Choix3", "Choix1" })
        {
            Do(host, "toggle " + choice, "click ValiderFormation", "click OkJuste");
        }
        Assert.Contains("Question: Que doit contenir une annonce immobilière ?", host.Screen());
    }

    [Theory]
    [InlineData(new[] { KF.ECOLE, KF.TRANSPORT }, 210000, 3, true)]
    [InlineData(new[] { KF.ECOLE, KF.JARDIN }, 210000, 3, false)]
    [InlineData(new[] { KF.ECOLE, KF.TRANSPORT }, 200000, 4, true)]
    [InlineData(new[] { KF.ECOLE, KF.TRANSPORT }, 220000, 3, false)]
    [InlineData(new[] { KF.ECOLE, KF.TRANSPORT }, 210000, 2, false)]
    public void CustomerWantsTwoKeyFactorsAtMostHisPriceAndAtLeastHisRooms(KF[] factors, int price, int rooms, bool good)
    {
        var customer = new GameObject("Client").AddComponent<Customer>();
        var property = new GameObject("Bien").AddComponent<Property>();
        // The customer wants ECOLE, TRANSPORT and ASCENSEUR, at most 210000 and at least 3 rooms.
        // The first row matches two factors at exactly those limits, JARDIN matches only one, and
        // a price above the limit or fewer rooms fails.
        GameScene.Set(customer, "KeyFactors", new[] { KF.ECOLE, KF.TRANSPORT, KF.ASCENSEUR }.ToList());
        GameScene.Set(customer, "MaxPrice", 210000);
        GameScene.Set(customer, "MinNrRooms", 3);
        GameScene.Set(property, "KeyFactors", factors.ToList());
        GameScene.Set(property, "Price", price);
        GameScene.Set(property, "NrRooms", rooms);
        Assert.Equal(good, customer.EvaluateProperty(property));
        // A null property always evaluates as unsuitable.
        Assert.False(customer.EvaluateProperty(null));
    }
}
