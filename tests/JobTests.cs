/*
 * Each test plays one job of the game through the statically imported Game helpers. Start or
 * NewGame returns a Host, Do sends scripted "click", "type", "toggle", "key" and "wait" commands,
 * and Shows, Buttons and Screen read back the visible panels, button groups and text. Continue and
 * Start(false) are called after actions to check what was kept in PlayerPrefs and loaded again.
 * Some expectations are relative, read from static game fields before acting, and Console.Error is
 * redirected only around steps whose log output is checked.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using static Game;

// One test a job of the game, played on the example's scene.
public class JobTests
{
    [Fact]
    public void LoginPanelAfterTheDelayThenTheRightPasswordOpensTheStart()
    {
        // Reads the simulated clock first, so the test can require Start to have advanced it by at
        // least half a second before the login panel is checked.
        double before = PlayerLoop.Time;
        Host host = Start();
        Assert.True(PlayerLoop.Time - before >= 0.5);
        Assert.True(Shows(host, "Connexion"));
        var log = new StringWriter();
        TextWriter error = Console.Error;
        // Console.Error is swapped for a StringWriter so the login log line can be read, and it is
        // put back before any assertion.
        Console.SetError(log);
        Do(host, "type agenda", "click Entrer");
        Console.SetError(error);
        // The logged password is masked, and the wrong password "agenda" leaves the login panel up
        // with its field emptied.
        Assert.Contains("Login Data : ******", log.ToString());
        Assert.Contains("MotDePasse: []", host.Screen());
        // With the right password the login panel goes away, and in a run with no save the
        // "Continuer" button is not offered.
        Do(host, "type agence", "click Entrer");
        Assert.False(Shows(host, "Connexion"));
        Assert.Contains("<NouvellePartie> Nouvelle partie", host.Screen());
        Assert.False(Shows(host, "Continuer"));
    }

    [Fact]
    public void NewGameStartsAtFiveSellersAndContinueLoadsTheSave()
    {
        // A new game starts with five sellers; opening the sellers and taking the incoming call
        // makes six, which Continue must load back.
        Host host = NewGame();
        Assert.Contains("Vendeurs: 5", host.Screen());
        Assert.True(Shows(host, "LireFlashInfo"));
        Do(host, "click OuvrirVendeurs", "click AppelEntrant");
        host = Continue();
        Assert.Contains("Vendeurs: 6", host.Screen());
        // Continuing goes straight to the main menu and skips the Accueil panel.
        Assert.True(Shows(host, "MenuPrincipal"));
        Assert.False(Shows(host, "Accueil"));
    }

    [Fact]
    public void CountersShowAndSaveWhatIsAddedAndTaken()
    {
        Host host = NewGame();
        // AcceptDupont is a shared command script from Game; the clicks after it carry Dupont
        // through ad, mandate, compromis and sale, ending back on the main menu.
        Do(host, AcceptDupont);
        Do(host, "click PublierAnnonce", "click MandatDupont", "click SignerCompromis",
            "click Retour", "click OuvrirCompromis", "click ConclureVente");
        Assert.True(Shows(host, "MenuPrincipal"));
        Assert.False(Shows(host, "EcranCompromis"));
        Do(host, "click OuvrirAcheteurs", "click AcheteurBernard", "click RetirerAcheteur", "click Retour");
        string screen = host.Screen();
        // Every counter must appear in the same screen text, which is read once after all the
        // changes.
        foreach (string counter in new[] { "Vendeurs: 4", "Acheteurs: 3", "Mandats: 0", "Compromis: 0", "Ventes: 1" })
        {
            Assert.Contains(counter, screen);
        }
        // Select(PlayerPrefs.GetInt) maps each key to its stored int in the listed order, so the
        // saved values must match the displayed counters one for one.
        Assert.Equal(new[] { 4, 3, 0, 0, 1 }, new[] { "VENDEUR", "ACHETEUR", "MANDAT", "COMPROMIS", "VENTES" }.Select(PlayerPrefs.GetInt));
    }

    [Fact]
    public void CategoryAtZeroShowsTheInfoAndAClickedOneItsOtherButton()
    {
        // In a new game the buyer category is empty, so opening it shows the Info panel over the
        // main menu instead of leaving it.
        Host host = NewGame();
        Do(host, "click OuvrirAcheteurs");
        Assert.True(Shows(host, "Info"));
        Assert.True(Shows(host, "MenuPrincipal"));
        Do(host, "click FermerInfo", "click OuvrirVendeurs");
        Assert.True(Shows(host, "ListeMaisons"));
        Assert.False(Shows(host, "MenuPrincipal"));
        // Once a category has been visited, its menu button is replaced by the RevoirVendeurs
        // button.
        Do(host, "click Retour");
        Assert.True(Shows(host, "RevoirVendeurs"));
        Assert.False(Shows(host, "OuvrirVendeurs"));
    }

    [Fact]
    public void HouseListInGroupsOfFourAddsRemovesSavesAndResets()
    {
        Host host = NewGame();
        Do(host, "click OuvrirVendeurs");
        // Houses are laid out four per group, so the five starting houses fill Group0 and leave
        // one in Group1.
        Assert.Equal(new[] { "MaisonDupont", "MaisonMartin", "MaisonLeroy", "MaisonMoreau" }, Buttons(host, "Group0"));
        Assert.Equal(new[] { "MaisonPetit" }, Buttons(host, "Group1"));
        // One call adds one house and DeuxAppels adds two, making eight; refusing Martin leaves
        // seven, so every later house moves up a slot and Petit closes Group0.
        Do(host, "click AppelEntrant", "click DeuxAppels", "click MaisonMartin", "click Refuser");
        Assert.Equal(new[] { "MaisonDupont", "MaisonLeroy", "MaisonMoreau", "MaisonPetit" }, Buttons(host, "Group0"));
        Assert.Equal(new[] { "MaisonGarnier", "MaisonRoux", "MaisonFaure" }, Buttons(host, "Group1"));
        host = Continue();
        Do(host, "click OuvrirVendeurs");
        Assert.Equal(new[] { "MaisonGarnier", "MaisonRoux", "MaisonFaure" }, Buttons(host, "Group1"));
        // Logging in again and choosing a new game brings back the five-house list, with only
        // Petit in Group1.
        host = Start(false);
        Do(host, "type agence", "click Entrer", "click NouvellePartie", "click OuvrirVendeurs");
        Assert.Equal(new[] { "MaisonPetit" }, Buttons(host, "Group1"));
    }

    [Fact]
    public void ReportRefuseAndAcceptAHouse()
    {
        Host host = NewGame();
        // Both static counters are read before acting, so the expectations stay relative: one
        // acceptance adds one mandate, and one refusal plus one acceptance take two seller calls
        // away.
        int accepted = MainMenuActionsAndStaticValues.MandatsStaticValue;
        int calls = MainMenuActionsAndStaticValues.AppelsDeVendeursStaticValue;
        Do(host, "click VoirRapports");
        // The reports view stays hidden until a house has been reported.
        Assert.False(Shows(host, "Rapports"));
        Do(host, "click OuvrirVendeurs", "click MaisonDupont");
        Assert.True(Shows(host, "FicheMaison"));
        Do(host, "click Signaler");
        Assert.True(Shows(host, "OkSignalement"));
        // After a report, opening the same house shows its report panel instead of the house
        // sheet.
        Do(host, "click OkSignalement", "click MaisonDupont");
        Assert.True(Shows(host, "RapportMaison"));
        Assert.False(Shows(host, "FicheMaison"));
        Do(host, "click FermerRapport", "click MaisonMartin", "click Refuser");
        Assert.Contains("Vous avez refusé ce bien.", host.Screen());
        Do(host, "click OkRefus");
        Assert.True(Shows(host, "ConseilRefus"));
        Do(host, "click Compris", "click MaisonLeroy", "click Accepter");
        Assert.Contains("Bravo, le bien entre dans vos mandats !", host.Screen());
        Do(host, "click OkAcceptation", "click Retour");
        Assert.Contains("MandatsAcceptes: " + (accepted + 1), host.Screen());
        Assert.Contains("AppelsVendeurs: " + (calls - 2), host.Screen());
        Do(host, "click VoirRapports");
        Assert.True(Shows(host, "Rapports"));
    }

    [Fact]
    public void AcceptedHouseBecomesAMandateThatIsSavedAndLoaded()
    {
        Host host = NewGame();
        // Accepting Leroy makes it the only mandate shown.
        Do(host, "click OuvrirVendeurs", "click MaisonLeroy", "click Accepter", "click Retour", "click OuvrirMandats");
        Assert.Equal(new[] { "MandatLeroy" }, Buttons(host, "Group0"));
        Do(host, "click MandatLeroy", "click SignalerMandat");
        Assert.True(ScrollRectSnap_Mandate.SelectedElementWasReported());
        // DeuxMandats adds Dupont and Martin, and removing Leroy leaves those two, which Continue
        // must load back.
        Do(host, "click DeuxMandats", "click MandatLeroy", "click RetirerMandat");
        Assert.Equal(new[] { "MandatDupont", "MandatMartin" }, Buttons(host, "Group0"));
        host = Continue();
        Do(host, "click OuvrirMandats");
        Assert.Equal(new[] { "MandatDupont", "MandatMartin" }, Buttons(host, "Group0"));
    }

    [Fact]
    public void BuyersInGroupsOfTwoAddRemoveSaveAndLoad()
    {
        Host host = NewGame();
        Do(host, AcceptDupont);
        Do(host, "click PublierAnnonce", "click NouvelAcheteur",
            "click Retour", "click OuvrirAcheteurs");
        // Buyers are laid out two per group, so Fontaine in Group2 means five buyers are listed
        // after NouvelAcheteur.
        Assert.Equal(new[] { "AcheteurBernard", "AcheteurDubois" }, Buttons(host, "Group0"));
        Assert.Equal(new[] { "AcheteurFontaine" }, Buttons(host, "Group2"));
        Do(host, "click AcheteurDubois", "click SignalerAcheteur");
        Assert.True(ScrollRectSnap_Persons.SelectedElementWasReported());
        Do(host, "click AcheteurDubois", "click RetirerAcheteur");
        // Removing Dubois shifts every later buyer back one slot: Lambert moves into Group0,
        // Mercier and Fontaine fill Group1, and Group2 disappears.
        Assert.Equal(new[] { "AcheteurBernard", "AcheteurLambert" }, Buttons(host, "Group0"));
        Assert.False(Shows(host, "Group2"));
        host = Continue();
        Do(host, "click OuvrirAcheteurs");
        Assert.Equal(new[] { "AcheteurMercier", "AcheteurFontaine" }, Buttons(host, "Group1"));
    }

    [Fact]
    public void MatchingPropertyPleasesTheBuyerAndAWrongOneDisappoints()
    {
        Host host = NewGame();
        Do(host, AcceptDupont);
        Do(host, "click PublierAnnonce", "click Retour",
            "click OuvrirAcheteurs", "click AcheteurBernard", "click Visiter", "click BienCentreVille");
        Assert.True(Shows(host, "VisiteReussie"));
        Do(host, "click Resultat");
        Assert.True(Shows(host, "AcheteurSatisfait"));
        Do(host, "click Terminer", "click AcheteurBernard");
        Assert.Contains("ScoreAcheteur: 3", host.Screen());
        // A second visit of the same property followed by negotiation ends with the delighted
        // buyer panel instead.
        Do(host, "click Visiter", "click BienCentreVille", "click Negocier", "click Resultat");
        Assert.True(Shows(host, "AcheteurRavi"));
        // A wrong property leaves the visit panel open for another pick, and AcheteurQuizScore
        // counts the picks: 1 after BienCampagne, then 2 after BienBanlieue, which ends with the
        // disappointed panel.
        Do(host, "click Terminer", "click AcheteurBernard", "click Visiter", "click BienCampagne");
        Assert.True(Shows(host, "VisiteRatee"));
        Assert.False(Shows(host, "VisiteReussie"));
        Assert.Equal(1, GameData.Instance.AcheteurQuizScore);
        Do(host, "click BienBanlieue");
        Assert.Equal(2, GameData.Instance.AcheteurQuizScore);
        Do(host, "click Resultat");
        Assert.True(Shows(host, "AcheteurDecu"));
    }

    [Fact]
    public void ToggleQuizAnswersNoneWrongRightThenShowsThePoints()
    {
        Host host = NewGame();
        // The quiz sheet must be read three times before Commencer appears, and validating with
        // nothing toggled shows AucuneReponse.
        Do(host, "click QuizVendeur", "click Lire", "click Lire", "click Lire", "click Commencer", "click Valider");
        Assert.True(Shows(host, "AucuneReponse"));
        Do(host, "click Compris", "toggle Reponse2", "click Valider");
        Assert.True(Shows(host, "MauvaiseReponse"));
        // Retrying clears the wrong toggle, which the unchecked "[ ] Reponse2" line shows.
        Do(host, "click Reessayer");
        Assert.Contains("[ ] Reponse2", host.Screen());
        Do(host, "toggle Reponse1", "click Valider");
        Assert.True(Shows(host, "BonneReponse"));
        // The right answers are Reponse1, Reponse2, Reponse1 and Reponse3, so four right answers
        // give four points and the Bilan4 panel.
        Do(host, "click Suivant", "toggle Reponse2", "click Valider", "click Suivant", "toggle Reponse1", "click Valider", "click Suivant", "toggle Reponse3", "click Valider");
        Assert.True(Shows(host, "Bilan4"));
        Assert.Contains("Points: 4", host.Screen());
        Do(host, "click Resultat");
        Assert.True(Shows(host, "SansFaute"));
        // Starting the quiz again must not carry the earlier BonneReponse panel over.
        Do(host, "click AvisVendeur", "click Terminer", "click QuizVendeur", "click Commencer");
        Assert.False(Shows(host, "BonneReponse"));
    }

    [Fact]
    public void QuizScoreGivesTheSellersOpinionAfterItsDelayAndRoundsAreSaved()
    {
        Host host = NewGame();
        // A quiz with no wrong answers leaves VendeurQuizScore at 3.
        SellerQuiz(host, 0);
        Assert.Equal(3, GameData.Instance.VendeurQuizScore);
        Do(host, "click Resultat");
        // The button is invoked directly and one frame is stepped, so the test can show that the
        // seller's opinion is not there yet and only appears after a further second.
        host.Find<UnityEngine.UI.Button>("AvisVendeur").onClick.Invoke();
        PlayerLoop.Step(Host.Frame);
        Assert.False(Shows(host, "VendeurConvaincu"));
        Do(host, "wait 1");
        Assert.True(Shows(host, "VendeurConvaincu"));
        Do(host, "click Terminer");
        Do(host, AcceptDupont);
        Do(host, "click MandatDupont", "click SignerCompromis");
        // Signing a compromis records one mandate round in PlayerPrefs and shows the seller quiz
        // score at 0 again.
        Assert.Equal(1, PlayerPrefs.GetInt(GameDataManager.MANDATS_ROUNDS));
        Do(host, "click Retour", "click QuizVendeur");
        Assert.Contains("ScoreVendeur: 0", host.Screen());
    }

    [Fact]
    public void FlashInfoAndCompromisShowTheQuizOfTheCurrentRound()
    {
        Host host = NewGame();
        // The starting correct-answer count is read first, so the first right flash-info answer
        // must show one point more.
        int points = AnswerValues.CORRECT_COUNTER;
        Do(host, "click LireFlashInfo");
        Assert.Contains("Titre: Flash info 1 : les taux remontent", host.Screen());
        Assert.Contains("ChoixB: Il emprunte plus", host.Screen());
        Do(host, "click ReponseA");
        Assert.Contains("Points: " + (points + 1), host.Screen());
        Do(host, "click Continuer");
        // Finishing the flash info saves round 1 and removes its button from the menu.
        Assert.Equal(1, PlayerPrefs.GetInt(GameDataManager.FLASHINFO_ROUNDS));
        Assert.False(Shows(host, "LireFlashInfo"));
        Do(host, AcceptDupont);
        Do(host, "click MandatDupont", "click SignerCompromis", "click Retour",
            "click OuvrirCompromis", "click ReviserCompromis", "click ReponseA", "click Continuer", "click ReviserCompromis");
        Assert.Contains("Question: Que verse souvent l'acheteur à la signature ?", host.Screen());
        Assert.True(Shows(host, "Manche2"));
        Do(host, "click ReponseB", "click Continuer", "click ReviserCompromis", "click ReponseB", "click Continuer", "click ReviserCompromis", "click ReponseA", "click Continuer",
            "click ReviserCompromis", "click Retour");
        Assert.True(Shows(host, "MenuPrincipal"));
        Assert.False(Shows(host, "QuizCompromis"));
    }

    [Fact]
    public void JsonQuizShowsTheFileAndChecksTheCurrentQuestion()
    {
        Host host = NewGame();
        Do(host, "click Formation");
        Assert.Contains("Question: Quel document autorise l'agent à vendre un bien ?", host.Screen());
        Assert.Contains("[ ] Choix2: Le mandat", host.Screen());
        // The first question is right with Choix2; after OkJuste, toggling Choix2 on the next
        // question gives Faux.
        Do(host, "toggle Choix2", "click ValiderFormation", "click OkJuste", "toggle Choix2", "click ValiderFormation");
        Assert.True(Shows(host, "Faux"));
        // Choix2 is toggled again to clear it before Choix3 is picked, and that answer is right
        // and moves on to the third question.
        Do(host, "click OkFaux", "toggle Choix2", "toggle Choix3", "click ValiderFormation");
        Assert.True(Shows(host, "Juste"));
        Assert.Contains("Question: Que doit contenir une annonce immobilière ?", host.Screen());
    }

    [Fact]
    public void PanelHelpersMoveBetweenPanelsAfterTheirDelays()
    {
        Host host = NewGame();
        Do(host, "click OuvrirVendeurs", "click MaisonDupont", "click Refuser");
        Assert.True(Shows(host, "OkRefus"));
        // Refusing opens the refusal bubble while the sellers screen stays open under it.
        Assert.True(host.Find<EMOpenCloseMotion>("BulleRefus").IsOpen);
        Assert.True(host.Find<EMOpenCloseMotion>("EcranVendeurs").IsOpen);
        // The Retour button is invoked directly and one frame is stepped: the screen starts
        // closing at once but stays shown, and the menu replaces it only after 0.3.
        host.Find<UnityEngine.UI.Button>("Retour").onClick.Invoke();
        PlayerLoop.Step(Host.Frame);
        Assert.False(host.Find<EMOpenCloseMotion>("EcranVendeurs").IsOpen);
        Assert.False(Shows(host, "MenuPrincipal"));
        Assert.True(Shows(host, "EcranVendeurs"));
        Do(host, "wait 0.3");
        Assert.True(Shows(host, "MenuPrincipal"));
        Assert.False(Shows(host, "EcranVendeurs"));
    }

    [Fact]
    public void NoSellerAndNoMandateEndsTheGame()
    {
        Host host = NewGame();
        Do(host, "click OuvrirVendeurs");
        // Refusing all five houses while holding no mandate leaves neither seller nor mandate.
        foreach (string house in new[] { "MaisonDupont", "MaisonMartin", "MaisonLeroy", "MaisonMoreau", "MaisonPetit" })
        {
            Do(host, "click " + house, "click Refuser", "click OkRefus");
        }
        Do(host, "click Retour");
        Assert.True(Shows(host, "FinDePartie"));
        // Rejouer returns to login but keeps the save, and only Continuer then Recommencer deletes
        // the VENDEUR key.
        Do(host, "click Rejouer");
        Assert.True(Shows(host, "Connexion"));
        Assert.True(PlayerPrefs.HasKey("VENDEUR"));
        Do(host, "type agence", "click Entrer", "click Continuer", "click Recommencer");
        Assert.True(Shows(host, "Connexion"));
        Assert.False(PlayerPrefs.HasKey("VENDEUR"));
        Do(host, "type agence", "click Entrer", "click Quitter");
        Assert.True(Application.QuitRequested);
    }
}
