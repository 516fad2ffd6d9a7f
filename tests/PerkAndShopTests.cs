/*
 * Covers progress that outlasts a run: perk flames picked up in the game scene, skill-point
 * upgrade buttons on the stats panel, and shop buttons priced in score or roubles. Take activates
 * a flame by index, moves the player onto it and expects the flame object to be destroyed. Several
 * checks quit with Application.Quit, then Restart and reload through the menu, so saved keys are
 * read back by a second load. The stats button, Tab and Escape are pressed through Host's Input
 * and then given Frames to take effect.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Host;

public class PerkAndShopTests
{
    public PerkAndShopTests() => Fresh();

    /// <summary>
    /// The first frame lets the newly activated flame take part in the scene before the player is
    /// moved onto it; the second frame handles the touch.
    /// </summary>
    static void Take(MyChar2 me, int flame)
    {
        toglebonus t = GameScene.Flames[flame];
        t.gameObject.SetActive(true);
        Frames(1);
        me.transform.position = t.transform.position;
        Frames(1);
        // Unity's overloaded == reports a destroyed object as null, which is how removal of the
        // flame is checked.
        Assert.True(t == null);
    }

    [Fact]
    public void PerkFlamesSaveTheirFlagsActAndFillTheNextSlot()
    {
        Menu();
        MyChar2 me = NewRun("Vor");
        // The chest is placed 30 units away and the weapon item 0.3 units away, so Equip picks up
        // only the item; the chest is expected to be gone once the three perks have been taken.
        GameObject chest = Object.Instantiate(GameScene.Chest, me.transform.position + new Vector3(30, 0, 0), Quaternion.identity);
        Object.Instantiate(GameScene.Items[2], me.transform.position + new Vector3(0.3f, 0, 0), Quaternion.identity);
        Frames(2);
        // Equipping gives Watk 3; after the perks, the weapon is stripped again (weapN -1, Watk 0,
        // no inventory sprite).
        me.Equip();
        Assert.Equal(3, me.Watk);

        Take(me, 3);   // divnmir
        // Raising the static endgame flag for one frame makes "44" appear in
        // SteamUserStats.Stored.
        MyChar2.endgame = true;
        Frames(1);
        MyChar2.endgame = false;
        Assert.Contains("44", Steamworks.SteamUserStats.Stored);
        Take(me, 4);   // kulaki
        Take(me, 5);   // noir
        Assert.Equal(1, PlayerPrefs.GetInt("DIVMIR"));
        Assert.True(chest == null);
        Assert.Equal(1, PlayerPrefs.GetInt("KULAKI"));
        Assert.Equal(-1, me.weapN);
        Assert.Equal(0, me.Watk);
        Assert.Null(me.WeaponInv.sprite);
        Assert.Equal(1, PlayerPrefs.GetInt("NOIR"));
        Assert.True(me.ef5.enabled && me.ef6.enabled);
        Assert.Equal("noir", DonDestr.perk);
        Assert.Equal("Perk noir", FindAll<UnityEngine.UI.Text>().Single(t => t.name == "PerkText").text);
        PerksParent perks = GameScene.Perks;
        Assert.Equal(3, perks.perkkolvo);
        // The three perks fill slots 4, 5 and 6 in the order they were taken, laid out 80 apart
        // starting at x -360: -360, -280, -200.
        Assert.Equal(new[] { 4, 5, 6 }, new[] { perks.slot1, perks.slot2, perks.slot3 });
        Assert.Equal(new[] { -360f, -280f, -200f }, new[] { 4, 5, 6 }.Select(i => perks.perkSlots[i].transform.localPosition.x));
        Assert.All(new[] { 4, 5, 6 }, i => Assert.True(perks.perkSlots[i].activeSelf));

        // After quitting and restarting, Chars resumes the run, and the perk count, slot 6 and its
        // position, and the noir effect ef5 are all restored from saved keys.
        Application.Quit();
        Frames(1);
        Restart();
        Menu().Chars();
        Frames(2);
        Assert.Equal(3, GameScene.Perks.perkkolvo);
        Assert.True(GameScene.Perks.perkSlots[6].activeSelf);
        Assert.Equal(-200, GameScene.Perks.perkSlots[6].transform.localPosition.x);
        Assert.True(GameScene.Player.ef5.enabled);
    }

    [Fact]
    public void UpgradesSpendSkillPointsLevelUpAndRaiseTheirStat()
    {
        MyChar2 me = NewRun("Strelok");
        // With 3 points the Attack button is interactable. Each level is pressed then atkUP: the
        // first costs one point, adds 1 atk, and saves the level in Attack and the atk in atkPR.
        // The second adds 2 more, so atk + 3 in total, and neededPoints becomes 2, after which the
        // button is disabled a frame later.
        me.skillpoint = 3;
        UpgradeBtn attack = GameScene.Upgrades.Single(u => u.name == "Attack");
        Input.PressButton("stats");
        Frames(3);
        Assert.True(me.statsGB.activeSelf);
        Assert.True(attack.thsbtn.interactable);
        float atk = me.atk;
        attack.pressed();
        attack.atkUP();
        Assert.Equal(2, me.skillpoint);
        Assert.Equal(1, attack.curF);
        Assert.Equal("1/4", attack.points.text);
        Assert.Equal(1, PlayerPrefs.GetFloat("Attack"));
        Assert.Equal(atk + 1, me.atk);
        Assert.Equal(me.atk, PlayerPrefs.GetFloat("atkPR"));
        attack.pressed();
        attack.atkUP();
        Assert.Equal(atk + 3, me.atk);
        Assert.Equal(2, attack.neededPoints);
        Frames(1);
        Assert.False(attack.thsbtn.interactable);

        UpgradeBtn up = GameScene.Upgrades[1];
        // Setting curF to 1 lets the other upgrade methods be called directly: defUP takes Strelok
        // def 7 to 8 and saves defPR, damUP takes dam 1 to 2, and regUP sets regenCH to 2.
        up.curF = 1; up.defUP(); up.damUP(); up.regUP();
        Assert.Equal(7 + 1, me.def);
        Assert.Equal(me.def, PlayerPrefs.GetFloat("defPR"));
        Assert.Equal(1 + 1, me.dam);
        Assert.Equal(2, me.regenCH);
        float speed = me.speed, stealth = me.Cstealth;
        up.SpeedUP(); up.steUP();
        Assert.Equal(speed + 1, me.speed);
        Assert.Equal(stealth + 1, me.Cstealth);
        float dogHp = DogScr.DogMaxhp, dogDam = DogScr.DogDam;
        // The dog and gear upgrades change statics: dog max hp +10, dog damage +7, DogCOnnected 1,
        // Napalm 1 and BulletDamage 1.25.
        up.DogHpUp(); up.DogDamUp(); up.DogConnect(); up.NapalmUp(); up.BulletUP();
        Assert.Equal(new[] { dogHp + 10, dogDam + 7, 1, 1, 1.25f }, new[] { DogScr.DogMaxhp, DogScr.DogDam, DogScr.DogCOnnected, BowBtn.Napalm, MyChar2.BulletDamage });
        me.hp = 3;
        up.hpUP();
        Assert.Equal(me.maxhp, me.hp);
        me.on = true;
        up.berserV();
        Assert.False(me.on);

        // The Attack label is cleared and Tab is pressed to show that the labels are rebuilt:
        // "2/4" for the two Attack levels, and the point count in Russian.
        attack.points.text = "";
        me.skillpoint = 5;
        Input.PressKey(KeyCode.Tab);
        Frames(1);
        Assert.Equal("2/4", attack.points.text);
        Assert.Equal("5 очков", me.skillpointTXT.text);
        Application.Quit();
        Frames(1);
        // Quitting stores the Attack level as 2, matching the two atkUP calls.
        Assert.Equal(2, PlayerPrefs.GetFloat("Attack"));
    }

    [Fact]
    public void ShopButtonsBuyStatsForScoreOrRoubles()
    {
        // Starting from score 60, atkPlus costs 20 (atk +1, hp +5, leaving 40) and perksPlus costs
        // 30 (def +1, leaving 10), so neither is affordable a frame later. The kapitalist button
        // is priced in roubles: it becomes interactable at rubli 10, takes all 10, and adds 1 atk
        // without touching score.
        MyChar2 me = NewRun("Vor");
        me.shopgb.SetActive(true);
        AtkPlus atkPlus = FindAll<AtkPlus>().Single(a => !a.kapitalist), forRoubles = FindAll<AtkPlus>().Single(a => a.kapitalist);
        PerksPlus perksPlus = Find<PerksPlus>();
        TraelHelper.score = 60;
        Frames(1);
        Assert.True(atkPlus.thsbtn.interactable && perksPlus.thsbtn.interactable);
        float atk = me.atk, hp = me.hp, def = me.def;
        atkPlus.pressed();
        Assert.Equal(atk + 1, me.atk);
        Assert.Equal(hp + 5, me.hp);
        Assert.Equal(40, TraelHelper.score);
        perksPlus.pressed();
        Assert.Equal(def + 1, me.def);
        Assert.Equal(10, TraelHelper.score);
        Assert.Equal("10", me.CrapTXT.text);
        Frames(1);
        Assert.False(atkPlus.thsbtn.interactable || perksPlus.thsbtn.interactable);
        Assert.False(forRoubles.thsbtn.interactable);
        me.rubli = 10;
        Frames(1);
        Assert.True(forRoubles.thsbtn.interactable);
        forRoubles.pressed();
        Assert.Equal(new[] { atk + 2, 0, 10 }, new[] { me.atk, me.rubli, TraelHelper.score });
        Frames(1);
        Assert.False(forRoubles.thsbtn.interactable);
    }

    [Fact]
    public void TheStatsButtonPausesTheEscapeKeyTogglesTheQuitMenuAndTheTraitPanelCloses()
    {
        // A frame after the stats press, on is set and atktxt shows 20, the Vor atk; the panel and
        // timeScale 0 appear one frame later, and a second press needs two frames to close the
        // panel and unpause.
        MyChar2 me = NewRun("Vor");
        Input.PressButton("stats");
        Frames(1);
        Assert.True(me.on);
        Assert.Equal("20", me.atktxt.text);
        Frames(1);
        Assert.True(me.statsGB.activeSelf);
        Assert.Equal(0, Time.timeScale);
        Input.PressButton("stats");
        Frames(2);
        Assert.False(me.statsGB.activeSelf);
        Assert.Equal(1, Time.timeScale);

        // Escape toggles qu and quitmen the same way, pausing and then unpausing time.
        Input.PressKey(KeyCode.Escape);
        Frames(1);
        Assert.True(me.qu);
        Assert.True(me.quitmen.activeSelf);
        Assert.Equal(0, Time.timeScale);
        Input.PressKey(KeyCode.Escape);
        Frames(2);
        Assert.False(me.quitmen.activeSelf);
        Assert.Equal(1, Time.timeScale);

        // BackBtn hides traitSTF, and while destroygreat is unset the panel is hidden again within
        // a frame of being re-shown; once destroyme sets destroygreat, re-showing it sticks.
        TraitScr trait = Find<TraitScr>();
        trait.BackBtn();
        Frames(1);
        Assert.False(trait.traitSTF.activeSelf);
        trait.traitSTF.SetActive(true);
        Frames(1);
        Assert.False(trait.traitSTF.activeSelf);
        trait.destroyme();
        trait.traitSTF.SetActive(true);
        Frames(1);
        Assert.True(trait.traitSTF.activeSelf);
        Assert.True(trait.destroygreat);
    }
}
