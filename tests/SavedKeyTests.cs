/*
 * Plays short runs in which one script stores a PlayerPrefs value and another reads it back: perk
 * flame bonuses that reach the next character, dog keys that a new run resets, and a boss kill
 * that opens a level and door in the menu. TouchFlame activates a flame by index, moves the player
 * onto it and waits two frames.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Host;

/// <summary>Values one script saves and another reads back must meet under the same key.</summary>
public class SavedKeyTests
{
    public SavedKeyTests() => Fresh();

    static void TouchFlame(int index)
    {
        toglebonus flame = GameScene.Flames[index];
        flame.gameObject.SetActive(true);
        GameScene.Player.transform.position = flame.transform.position;
        Frames(2);
    }

    [Fact]
    public void PerkBonusesChangeTheStatAndComeBackInTheNextNewCharacter()
    {
        MyChar2 me = NewRun("Ko4ka");
        TouchFlame(0);  // atk 2
        TouchFlame(1);  // dam 1.5
        TouchFlame(2);  // speed 2
        // Ko4ka starts with 14 atk, 6 dam and 10 speed, so the three flames give 16, 7.5 and 12;
        // after retry the new character has the same bonuses on top of its base values, with def
        // at its base 12.
        Assert.Equal(16, me.atk);
        Assert.Equal(7.5f, me.dam);
        Assert.Equal(12, me.speed);

        me.retrybtn();
        Frames(1);
        me = GameScene.Player;
        Assert.Equal(14 + 2, me.atk);
        Assert.Equal(12, me.def);
        Assert.Equal(6 + 1.5f, me.dam);
        Assert.Equal(10 + 2, me.speed);
    }

    [Fact]
    public void ANewRunStartsWithAFreshDog()
    {
        // The saved dog keys apply to the first run (DogCOnnected 1). Retry then resets them: not
        // connected, damage 1, max hp 20. Quitting writes 0 and 10 back to the keys.
        PlayerPrefs.SetFloat("DogCOnnectedPr", 1);
        PlayerPrefs.SetFloat("DogDamPr", 8);
        PlayerPrefs.SetFloat("DogMaxhpPr", 30);
        MyChar2 me = NewRun("Strelok");
        Assert.Equal(1, DogScr.DogCOnnected);

        me.retrybtn();
        Frames(2);
        Assert.True(GameScene.Dog.activeSelf);
        Assert.Equal(0, DogScr.DogCOnnected);
        Assert.Equal(1, DogScr.DogDam);
        Assert.Equal(10 + 10, DogScr.DogMaxhp);  // the new character's first level adds 10

        GameScene.Player.quitbtn();
        Frames(1);
        Assert.Equal(0, PlayerPrefs.GetFloat("DogCOnnectedPr"));
        Assert.Equal(10, PlayerPrefs.GetFloat("DogMaxhpPr"));
    }

    [Fact]
    public void BeatingTheFirstBossOpensItsLevelLockAndDoor()
    {
        // The boss is registered in RoomEn before it dies; its death stores BossesKilledPR 1 and
        // shows BossBeaten1.
        MyChar2 me = NewRun();
        GameObject boss = Object.Instantiate(GameScene.Bosses[0], me.transform.position + new Vector3(2, 0, 2), Quaternion.identity);
        TraelHelper.RoomEn.Add(boss);
        Frames(1);
        boss.GetComponent<enscr>().hp = 0;
        Frames(2);
        Assert.Equal(1, PlayerPrefs.GetInt("BossesKilledPR"));
        Assert.True(me.BossBeaten1.activeSelf);

        // Back in the menu, choosing Vor shows level one without a lock and level two still
        // locked, door one green and open, and door two blocked.
        Engine.LoadScene(0);
        Frames(1);
        Find<menuscr>().Chars();
        Find<menuscr>().Vor();
        Frames(2);
        Assert.DoesNotContain(FindAll<locklvl>(), l => l.onelvl);
        Assert.Contains(FindAll<locklvl>(), l => l.twolvl);
        mapdoor door1 = FindAll<mapdoor>().Single(d => d.one), door2 = FindAll<mapdoor>().Single(d => d.two);
        Assert.Equal("green", door1.thsmsh.material.name);
        Assert.False(door1.block.activeSelf);
        Assert.True(door2.block.activeSelf);
    }
}
