/*
 * Sets saved prefs before loading the menu or a run, then checks what the scripts read from them.
 * This covers locks on characters, places, levels, doors, bestiary entries and perks, and hover
 * descriptions in the saved language. It also covers the effects toggle and achievement granting.
 * Achievements go through one persistent DonDestr copy and the SteamUserStats recorder, whose
 * lists Host clears on each restart.
 */
using System.Linq;
using Colorful;
using Steamworks;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;
using static Host;

public class LockAndHoverTests
{
    public LockAndHoverTests() => Fresh();

    [Fact]
    public void LocksOpenByGloryBossesBeatenLevelsAchievementsAndPerks()
    {
        // 150 glory, a beaten level 2, the NOIR flag and achievement 2 together should lift the
        // matching locks.
        PlayerPrefs.SetFloat("AslavaPR", 150);
        PlayerPrefs.SetInt("2Beaten", 1);
        PlayerPrefs.SetInt("NOIR", 1);
        PlayerPrefs.SetFloat("ac2PR", 1);
        menuscr menu = Menu();
        menu.Chars();
        Frames(2);
        Assert.DoesNotContain(FindAll<lockscr>(), l => l.character);
        Assert.Equal("Needs 100 glory", FindAll<UnityEngine.UI.Text>().Single(t => t.name == "LockDescription").text);
        menu.Vor();
        Frames(2);
        // The place lock stays, because BossesKilledPR is still 0.
        Assert.Contains(FindAll<lockscr>(), l => l.place);   // no boss killed yet
        Assert.DoesNotContain(FindAll<locklvl>(), l => l.twolvl);
        Assert.Contains(FindAll<locklvl>(), l => l.onelvl);
        Assert.False(FindAll<mapdoor>().Single(d => d.two).block.activeSelf);
        Assert.Equal("red", FindAll<mapdoor>().Single(d => d.one).thsmsh.material.name);
        Assert.DoesNotContain(FindAll<BestiaryLock>(), b => b.numb == 1);
        Assert.Contains(FindAll<BestiaryLock>(), b => b.numb == 4);
        // The button disabled by DisableIfPerk hides itself once that perk is owned.
        Assert.False(Find<DisableIfPerk>().thsbtn.activeSelf);

        // With glory dropped to 50 and one boss killed, the character lock returns and the place
        // lock opens.
        PlayerPrefs.SetInt("BossesKilledPR", 1);
        PlayerPrefs.SetFloat("AslavaPR", 50);
        Engine.LoadScene(0);
        Find<menuscr>().Chars();
        Frames(2);
        Assert.Contains(FindAll<lockscr>(), l => l.character);
        Find<menuscr>().Vor();
        Frames(2);
        Assert.DoesNotContain(FindAll<lockscr>(), l => l.place);
    }

    [Fact]
    public void HoverDescriptionsShowTheChosenLanguageAndClearOnExit()
    {
        var data = new PointerEventData();
        PlayerPrefs.SetString("lang", "rus");
        menuscr menu = Menu();
        ExplanationMenu entry = Find<ExplanationMenu>();
        entry.OnPointerEnter(data);
        Assert.Equal("Пьяница. Медленный, но крепкий.", entry.discr.text);
        Assert.Equal("drunkard", entry.mainimg.sprite.name);
        menu.Chars();
        Frames(1);
        lockscr vorLock = FindAll<lockscr>().Single(l => l.character);
        // The text is cleared first, so that the assertion shows OnPointerEnter wrote it.
        vorLock.discrTXT.text = "";
        vorLock.OnPointerEnter(data);
        Assert.Equal("Нужно 100 славы", vorLock.discrTXT.text);

        // NewRun saves "eng" as the language, so the texts after this point are in English.
        MyChar2 me = NewRun();   // English from here on
        Frames(1);
        var gameOver = Under<GamOvDiscr>(GameScene.Player.gamovGB);
        gameOver.OnPointerEnter(data);
        Assert.Equal("You died", gameOver.thstxt.text);
        Assert.Same(gameOver.thssprite, gameOver.thsimg.sprite);
        gameOver.OnPointerExit(data);
        // On exit the text empties and the image falls back to emptspr.
        Assert.Equal("", gameOver.thstxt.text);
        Assert.Same(gameOver.emptspr, gameOver.thsimg.sprite);

        Under<perkDiscr>(GameScene.Perks).OnPointerEnter(data);
        Assert.Equal("Perk", me.discrskilz.text);
        Under<perkDiscr>(GameScene.Perks).OnPointerExit(data);
        Assert.Equal("", me.discrskilz.text);
        var retry = Under<discrRetr>(me.gamovGB);
        // The retry entry is read only after its game-over parent is active and a frame has run.
        me.gamovGB.SetActive(true);
        Frames(1);
        retry.OnPointerEnter(data);
        Assert.Equal("Ещё раз", me.discrskilz.text);
        retry.OnPointerExit(data);
        Assert.Equal("", me.discrskilz.text);

        me.hatDiscr.discrS = "A cap";
        me.hatDiscr.OnPointerEnter(data);
        Assert.Equal("A cap", me.hatDiscr.discrinv.text);
        me.hatDiscr.OnPointerExit(data);
        Assert.Equal("", me.hatDiscr.discrinv.text);

        UpgradeBtn attack = GameScene.Upgrades[0];
        attack.OnPointerEnter(data);
        Assert.Equal("Attack upgrade", attack.discr.text);
        Assert.Equal("Need 1 points", attack.discr2.text);
        Assert.Equal("Adds 1 points", attack.discr3.text);
    }
}

public class EffectsAndAchievementTests
{
    public EffectsAndAchievementTests() => Fresh();

    [Fact]
    public void TheEffectsToggleFollowsTheSavedSettingSavesItAndTurnsTheGameEffectsOff()
    {
        PlayerPrefs.SetFloat("effectsOFFPR", 1);
        menuscr menu = Menu();
        menu.OptionM();
        Frames(1);
        RemoveEffects effects = Find<RemoveEffects>();
        // A saved effectsOFFPR of 1 starts the toggle on.
        Assert.True(effects.thstogle.isOn);
        effects.thstogle.isOn = false;
        Frames(1);
        // The toggle writes the setting both to the static and to prefs on the next frame.
        Assert.Equal(0, DonDestr.effectsOFF);
        Assert.Equal(0, PlayerPrefs.GetFloat("effectsOFFPR"));
        MyChar2 me = NewRun();
        Assert.True(me.ef1.enabled);
        Assert.Equal(LightShadows.Soft, me.ef4.shadows);

        Engine.LoadScene(0);
        Find<menuscr>().OptionM();
        Frames(1);
        Find<RemoveEffects>().thstogle.isOn = true;
        Frames(1);
        Assert.Equal(1, DonDestr.effectsOFF);
        Assert.Equal(1, PlayerPrefs.GetFloat("effectsOFFPR"));
        me = NewRun();
        // With effects off, a new run turns off ef1 to ef3 and shadows on ef4.
        Assert.False(me.ef1.enabled);
        Assert.False(me.ef2.enabled);
        Assert.False(me.ef3.enabled);
        Assert.Equal(LightShadows.None, me.ef4.shadows);
    }

    [Fact]
    public void AchievementsKeepOneCopyLoadTheirFlagsAndAreGrantedOnce()
    {
        PlayerPrefs.SetFloat("ac3PR", 1);
        Menu();
        Frames(3);
        Assert.Equal(1, DonDestr.ac3);
        // A flag loaded from prefs is stored with Steam. SetCalls holds only "3", so the flag is
        // not set twice.
        Assert.Contains("3", SteamUserStats.Stored);
        Assert.Single(SteamUserStats.SetCalls, "3");

        MyChar2 me = NewRun("Fighter");   // a new Fighter earns achievement 4
        Frames(3);
        // Only one DonDestr survives each scene load.
        Assert.Single(FindAll<DonDestr>());
        Assert.Contains("4", SteamUserStats.Stored);
        Assert.Equal(1, PlayerPrefs.GetFloat("ac4PR"));
        // Standing on the "yes" choice grants achievement 66.
        me.transform.position = FindAll<PopravkiChoice>().Single(p => p.yes).transform.position;
        Frames(1);   // achievement 66, saved only on quit

        Engine.LoadScene(0);
        Frames(3);
        Assert.Single(FindAll<DonDestr>());
        Assert.Equal(1, DonDestr.ac66);
        // Reloading the menu sets no achievement again: SetCalls still holds only the run's "4".
        Assert.Single(SteamUserStats.SetCalls, "4");

        DonDestr.perk = "drunk";
        Assert.DoesNotContain("47", SteamUserStats.Set);
        // Ending the game with the drunk perk grants achievement 47 but not 32.
        MyChar2.endgame = true;
        Frames(1);
        Assert.Contains("47", SteamUserStats.Stored);
        Assert.DoesNotContain("32", SteamUserStats.Set);
    }
}
