/*
 * Drives the main menu through the Host harness: each test gets the menu script from Menu(), calls
 * its button methods directly, advances the game with Frames and checks PlayerPrefs keys, active
 * panels and the active scene. The language buttons reload the menu, so after them the tests fetch
 * the new menuscr with Find instead of reusing the old reference. Each class calls Fresh in its
 * constructor, and xUnit builds a new instance for every test, so every test starts from that
 * state.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Host;

public class MenuTests
{
    public MenuTests() => Fresh();

    [Fact]
    public void LanguageChoiceReloadsTheMenuInRussianAndAFirstLaunchIsEnglish()
    {
        menuscr menu = Menu();
        // With no saved language, the first launch stores "eng" under lang, and both the button
        // text and the plot message come out in English.
        Assert.Equal("eng", PlayerPrefs.GetString("lang"));
        Assert.Equal("New run", Find<TranslationScr>().thstxt.text);
        Assert.Equal("It all began in the village.", Find<PlotMessage>().thstxt.text);

        menu.SetRus();
        Frames(2);
        Assert.Equal("rus", PlayerPrefs.GetString("lang"));
        // SetRus reloads the menu, so after two frames Find returns a different menuscr; the
        // earlier reference belongs to the replaced scene.
        Assert.NotSame(menu, Find<menuscr>());
        Assert.Equal("Новый забег", Find<TranslationScr>().thstxt.text);
        Assert.Equal("Всё началось в деревне.", Find<PlotMessage>().thstxt.text);
        CityName city = Find<CityName>();
        Assert.Equal("Деревня", city.maptext.text);
        // After AssignName the in-game label carries the same Russian name as the map label.
        city.AssignName();
        Assert.Equal("Деревня", city.gametext.text);

        // SetEng is called on the menu found by type, because menu from the start of the test
        // belongs to the scene that SetRus replaced.
        Find<menuscr>().SetEng();
        Frames(2);
        Assert.Equal("Village", Find<CityName>().maptext.text);
    }
}

public class MenuJobTests
{
    public MenuJobTests() => Fresh();

    [Fact]
    public void ANewRunIsSetUpThroughClassAndLevelAndStartsScene1()
    {
        menuscr menu = Menu();
        // A new run is chosen in three steps, and each one hides its own panel and shows the next:
        // Chars opens the class panel, a class button stores class and opens urovni, and a level
        // button stores uroven and closes urovni.
        menu.Chars();
        Assert.True(menu.CharsGB.activeSelf);
        Assert.False(menu.startGB.activeSelf);
        menu.Strelok();
        Assert.Equal("Strelok", PlayerPrefs.GetString("class"));
        Assert.True(menu.urovni.activeSelf);
        Assert.False(menu.CharsGB.activeSelf);
        menu.ur3();
        Assert.Equal("three", PlayerPrefs.GetString("uroven"));
        Assert.False(menu.urovni.activeSelf);
        // StartM shows the loading panel at once, but the switch to scene 1 only shows after one
        // frame, when the player's material matches the chosen Strelok class.
        menu.StartM();
        Assert.True(menu.LoadingGB.activeSelf);
        Frames(1);
        Assert.Equal(1, Engine.ActiveScene);
        Assert.Equal("strelok", GameScene.Player.thsmesh.material.name);

        // The other class buttons and level buttons each overwrite the same key, so the check
        // right after each call shows which value belongs to which button.
        foreach (var (pick, cls) in new (System.Action<menuscr>, string)[] { (m => m.Vor(), "Vor"), (m => m.Fighter(), "Fighter"), (m => m.Ko4ka(), "Ko4ka") })
        {
            pick(menu);
            Assert.Equal(cls, PlayerPrefs.GetString("class"));
        }
        menu.ur1(); Assert.Equal("one", PlayerPrefs.GetString("uroven"));
        menu.ur2(); Assert.Equal("two", PlayerPrefs.GetString("uroven"));
        menu.ur4(); Assert.Equal("four", PlayerPrefs.GetString("uroven"));
    }

    [Fact]
    public void ASavedRunShowsOnTheContinuePanelInTheChosenLanguageAndCharsResumesIt()
    {
        // Setting new to 1 marks a saved run; the continue panel vilazk then shows the Vor class
        // as Mafioso and lvlPR 3 as "3lvl".
        PlayerPrefs.SetInt("new", 1);
        PlayerPrefs.SetString("class", "Vor");
        PlayerPrefs.SetFloat("lvlPR", 3);
        menuscr menu = Menu();
        Assert.True(menu.vilazk.activeSelf);
        Assert.Equal("Mafioso", menu.charClass.text);
        Assert.Equal("3lvl", menu.charLvl.text);

        menu.SetRus();
        Frames(2);
        menu = Find<menuscr>();
        Assert.Equal("Мафиозник", menu.charClass.text);
        Assert.Equal("3 Уровень", menu.charLvl.text);

        // With a saved run, Chars skips the class panel and goes straight to scene 1 after a
        // frame.
        menu.Chars();
        Assert.False(menu.CharsGB.activeSelf);
        Frames(1);
        Assert.Equal(1, Engine.ActiveScene);
    }

    [Fact]
    public void DeletingTheSavedRunClearsItsKeysButKeepsGlory()
    {
        PlayerPrefs.SetInt("new", 1);
        PlayerPrefs.SetFloat("slavaPR", 250);
        PlayerPrefs.SetFloat("Attack (2)", 3);
        PlayerPrefs.SetFloat("HpUp (3)", 2);
        PlayerPrefs.SetFloat("dodge", 1);
        menuscr menu = Menu();
        // DeleteVilazk zeroes new and the upgrade and perk keys set above but leaves slavaPR at
        // 250; with new at 0, Chars opens the class panel again.
        menu.DeleteVilazk();
        Assert.Equal(0, PlayerPrefs.GetInt("new"));
        Assert.Equal(0, PlayerPrefs.GetFloat("Attack (2)"));
        Assert.Equal(0, PlayerPrefs.GetFloat("HpUp (3)"));
        Assert.Equal(0, PlayerPrefs.GetFloat("dodge"));
        Assert.Equal(250, PlayerPrefs.GetFloat("slavaPR"));
        Assert.False(menu.vilazk.activeSelf);
        menu.Chars();
        Assert.True(menu.CharsGB.activeSelf);
    }

    [Fact]
    public void OptionsBackClickAndQuitWhichSavesEverything()
    {
        // GetTempFileName creates the file, and deleting it leaves only the path to hand to
        // UseFile.
        string file = System.IO.Path.GetTempFileName();
        System.IO.File.Delete(file);
        PlayerPrefs.UseFile(file);
        menuscr menu = Menu();
        menu.OptionM();
        Assert.True(menu.optionGB.activeSelf);
        Assert.True(menu.BackGB.activeSelf);
        Assert.False(menu.logo.activeSelf);
        menu.Back();
        Assert.True(menu.startGB.activeSelf);
        Assert.False(menu.optionGB.activeSelf);
        Assert.True(menu.logo.activeSelf);
        menu.clickS();
        Assert.True(menu.click.isPlaying);

        // After QuitM and one frame, the static DonDestr.ac7 value is found in ac7PR and the
        // opened count of the first lockscr with character set is found in VorLock.
        DonDestr.ac7 = 1;
        menu.Chars();
        FindAll<lockscr>().First(l => l.character).opened = 5;
        menu.QuitM();
        Frames(1);
        Assert.True(Engine.HasQuit);
        Assert.Equal(1, PlayerPrefs.GetFloat("ac7PR"));
        Assert.Equal(5, PlayerPrefs.GetFloat("VorLock"));

        // Reading the same file back after DeleteAll shows that the quit wrote ac7PR and lang to
        // it.
        PlayerPrefs.DeleteAll();
        PlayerPrefs.UseFile(file);
        Assert.Equal(1, PlayerPrefs.GetFloat("ac7PR"));
        Assert.Equal("eng", PlayerPrefs.GetString("lang"));
        System.IO.File.Delete(file);
        PlayerPrefs.UseFile(null);
    }
}
