/*
 * Checks enemy behaviour through Host's frame loop: Foe places an enemy at an offset from the
 * player, frames are advanced, and the enemy's flags, sprites, its cc's destination and speed, and
 * the player's stats are read. The tests cover sight and sound, fear, stun and burning, cover in a
 * bush, healing at the player's death, bullets from ranged enemies, the rewards of a kill and the
 * end of a run after a boss. Loops that wait for a bullet to vanish stop on Unity's null rule,
 * since a destroyed bullet compares equal to null.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static FightTests;
using static Host;

public class EnemyTests
{
    public EnemyTests() => Fresh();

    [Fact]
    public void EnemiesPatrolSeeHearChaseFleeAndAreStunnedAndBurnt()
    {
        MyChar2 me = NewRun("Fighter");   // stealth -1: seen at once
        enscr foe = Foe(me, new Vector3(2, 0, 0));
        Frames(1);
        Assert.True(foe.atkB);
        Assert.Same(foe.alarmS, foe.Attent.sprite);
        Assert.Same(foe.gameObject, me.thsenemy);
        Assert.False(me.caninvis);
        Assert.True(foe.GetComponent<LineRenderer>().enabled);
        Frames(1);
        Assert.Equal(me.transform.position, foe.cc.destination);
        Assert.Equal(foe.speed, foe.cc.speed);

        // Eight units is past the 2 at which the first foe saw the player; unalarmed, this foe's
        // cc runs at half of its speed.
        enscr far = Foe(me, new Vector3(8, 0, 0));
        Frames(1);
        Assert.False(far.atkB);
        Assert.Equal(far.speed / 2, far.cc.speed);
        // A static flag on MyChar2, which the far foe picks up within two frames as a loud sound
        // that alarms it.
        MyChar2.babah = true;
        Frames(2);
        Assert.True(far.loudsound);
        Assert.True(far.atkB);

        foe.fear = true;
        // 2 units along x from the player; fleeing, the foe heads 2 more units away, to its own x
        // + 2.
        foe.transform.position = me.transform.position + new Vector3(2, -0.26f, 0);
        Frames(1);
        Assert.False(foe.atkB);
        Assert.Equal(foe.transform.position.x + 2, foe.cc.destination.x, 1);
        Frames(130);
        Assert.False(foe.fear);

        foe.stuned = true;
        foe.stunTimer = 1;
        Frames(1);
        Assert.Equal(0, foe.cc.speed);
        Assert.Same(foe.stunedS, foe.Attent.sprite);
        Frames(65);
        Assert.False(foe.stuned);

        foe.Burning = 5;
        float hp = foe.hp;
        Frames(1);
        // Burning drops by 0.01 a frame, and the hp lost in that frame is the new Burning times
        // 0.02: 4.99 × 0.02 ≈ 0.0998.
        Assert.Equal(4.99f, foe.Burning, 3);
        Assert.Equal(hp - 4.99f * 0.02f, foe.hp, 3);
    }

    [Fact]
    public void AHiddenPlayerIsNotSeenAndAnEnemyHealsWhenThePlayerDiesNearIt()
    {
        MyChar2 me = NewRun("Fighter");
        // Two frames pass in the bush before the foe is placed 2.5 units away, and it never sees
        // the player.
        me.transform.position = GameScene.Bush.transform.position + new Vector3(0, 0, 0.3f);
        Frames(2);
        enscr foe = Foe(me, new Vector3(0, 0, 2.5f));
        Frames(3);
        Assert.False(foe.atkB);
        Assert.False(foe.GetComponent<LineRenderer>().enabled);

        me.transform.position = GameScene.Altar.transform.position;
        GameScene.Altar.SetActive(true);
        foe.transform.position = me.transform.position + new Vector3(0, -0.26f, 2.5f);
        foe.hp = 3;
        // On the altar hp falls 0.02 a frame, as in the altar test, so 0.01 goes below zero in
        // this frame and the player dies next to a foe at 3 hp.
        me.hp = 0.01f;
        Frames(1);
        Assert.Equal(foe.maxhp, foe.hp);
    }

    [Fact]
    public void RangedEnemiesShootBulletsThatHurtIntimidateOrSpareTheOnelifePlayer()
    {
        MyChar2 me = NewRun("Fighter");
        enscr hunter = Foe(me, new Vector3(2.5f, 0, 0), GameScene.Shooter);
        hunter.dam = 3;
        Frames(1);
        Assert.True(hunter.atkB);
        Frames(61);
        EnBulletScr bullet = Find<EnBulletScr>();
        Assert.Equal(3, bullet.damage);
        // Stops further shots, so the hp check below counts one bullet.
        hunter.atkB = false;
        hunter.GetComponent<EnShoot>().enabled = false;
        float hp = me.hp;
        // Waits at most 60 frames for the bullet to be destroyed, which the null rule shows as
        // null.
        for (int i = 0; i < 60 && bullet != null; i++) Frames(1);
        Assert.Equal(hp - 3, me.hp);

        GameObject b = Object.Instantiate(GameScene.Shouter.GetComponent<EnShoot>().bullet, me.transform.position + new Vector3(2, 0, 0), Quaternion.identity);
        for (int i = 0; i < 60 && b != null; i++) Frames(1);
        // The Shouter's bullet does no damage but sets normatk to 3 and atkModif to 0.5; hp stays
        // at hp - 3.
        Assert.Equal(3, SkillTimer.normatk);
        Assert.Equal(0.5f, me.atkModif);
        Assert.Equal(hp - 3, me.hp);
        b = Object.Instantiate(GameScene.Blinder.GetComponent<EnShoot>().bullet, me.transform.position + new Vector3(2, 0, 0), Quaternion.identity);
        for (int i = 0; i < 60 && b != null; i++) Frames(1);
        Assert.True(b == null);
        Assert.Equal(hp - 3, me.hp);

        PlayerPrefs.SetInt("ONELIFE", 1);
        hp = me.hp;
        b = Object.Instantiate(GameScene.Shooter.GetComponent<EnShoot>().bullet, me.transform.position + new Vector3(2, 0, 0), Quaternion.identity);
        for (int i = 0; i < 60 && b != null; i++) Frames(1);
        Assert.True(b == null);
        Assert.Equal(hp, me.hp);
    }

    [Fact]
    public void AKillGivesScoreGloryExperienceAndDropsAndExperienceLevelsUp()
    {
        MyChar2 me = NewRun("Ko4ka");
        // EnItemDrop starts at 100 and the kill resets it to 0; a single Cap or Shovel drops with
        // it.
        PsevdoRandom.EnItemDrop = 100;
        me.regenCH = 1000;
        enscr foe = Foe(me, new Vector3(2, 0, 2));
        Frames(1);
        float glory = me.Aslava, exp = me.expcur;
        foe.hp = 0;
        Frames(2);
        Assert.True(foe == null);
        Assert.Empty(TraelHelper.RoomEn);
        Assert.Equal(1, TraelHelper.score);
        Assert.Equal(1, PlayerPrefs.GetFloat("scorePR"));
        Assert.Equal(glory + 5, me.Aslava);
        Assert.Equal(exp + 10, me.expcur);
        Assert.Equal(0, Assert.Single(FindAll<itemscr>(), i => i.name == "Cap(Clone)" || i.name == "Shovel(Clone)").opened);
        Assert.Contains(FindAll<RegenPrice>(), r => r.hpup);
        Assert.Equal(0, PsevdoRandom.EnItemDrop);

        // With these three prefs a second kill gives no experience but takes a twentieth of maxhp,
        // adds 0.5 to dam, takes 0.5 from def and heals more than half of maxhp.
        PlayerPrefs.SetInt("CHESTLOVER", 1);
        PlayerPrefs.SetInt("INYAN", 1);
        PlayerPrefs.SetInt("ADREN", 1);
        float maxhp = me.maxhp, dam = me.dam, def = me.def;
        me.hp = 10;
        foe = Foe(me, new Vector3(2, 0, 2));
        Frames(1);
        foe.hp = 0;
        Frames(2);
        Assert.Equal(exp + 10, me.expcur);
        Assert.Equal(maxhp - maxhp / 20, me.maxhp);
        Assert.Equal(dam + 0.5f, me.dam);
        Assert.Equal(def - 0.5f, me.def);
        Assert.True(me.hp > 10 + me.maxhp / 2 - 0.1f);

        float lvl = me.lvl, points = me.skillpoint, cmaxhp = me.Cmaxhp;
        me.expcur = me.expneed;
        Frames(1);
        Assert.Equal(lvl + 1, me.lvl);
        Assert.Equal(points + 1, me.skillpoint);
        Assert.Equal(cmaxhp + 4, me.Cmaxhp);
        Assert.True(me.lvluppart.isPlaying);
    }

    [Fact]
    public void ABossKillEndsTheRunAndTheEndScreensFillTheFameBar()
    {
        MyChar2 me = NewRun("Ko4ka");
        Menu();                                // the achievements object comes from the menu
        me = NewRun("Ko4ka");
        me.Aslava = 700;
        enscr boss = Foe(me, new Vector3(2, 0, 2), GameScene.Bosses[1]);
        Frames(1);
        Assert.True(MyChar2.nearboss);
        boss.hp = 0;
        Frames(1);
        Assert.True(MyChar2.endgame);
        Assert.Equal(2, TraelHelper.BossesKilled);
        Assert.Equal(2, PlayerPrefs.GetInt("BossesKilledPR"));
        Assert.Equal(1, PlayerPrefs.GetInt("2Beaten"));
        Assert.True(me.BossBeaten2.activeSelf);
        // After the kill, with BossBeaten2 showing, the player is moved out to x 9999.
        Assert.Equal(9999, me.transform.position.x);
        Frames(2);
        // StoreStats copies every set achievement into Stored, so "15" here means it was set and
        // then stored.
        Assert.Contains("15", Steamworks.SteamUserStats.Stored);

        LockParent fame = GameScene.Fame;
        Assert.False(fame.tvs[3].enabled);
        Assert.False(fame.tvs[4].enabled);
        Assert.True(fame.tvs[5].enabled);
        Input.Click(0, Vector3.zero);
        Frames(1);
        Assert.Equal(600, fame.slavcur);
        Assert.Equal(600, fame.slavpast);
        Frames(1);
        Assert.False(fame.tvs[1].enabled);
        Assert.True(fame.tvs[1].GetComponent<Animator>().enabled);
        Assert.Equal(900, fame.slavneed);
        // The bar shows progress through the 600 to 900 band: with slavcur at 650 it would read 50
        // / 300 ≈ 0.167.
        Assert.Equal((fame.slavcur - 600) / 300, fame.deadfill.fillAmount, 3);
        Input.Click(0, Vector3.zero);
        Frames(1);
        Assert.Equal(me.Aslava, fame.slavcur);   // a click stops at the glory earned, short of 900
        Assert.Equal(600, fame.slavpast);

        me.diasableBoss();
        Assert.False(me.BossBeaten2.activeSelf);
        Assert.True(me.gamovGB.activeSelf);
        Assert.Equal(0, GameScene.Helper.roomnum);
        me.BossBeaten4.SetActive(true);
        me.diasableBoss2();
        Assert.False(me.BossBeaten4.activeSelf);
        Assert.Equal(new Vector3(-126, -5.75f, -234), me.transform.position);

        PopravkiChoice yes = FindAll<PopravkiChoice>().Single(p => p.yes);
        TraelHelper.score = 9;
        me.transform.position = yes.transform.position;
        Frames(1);
        Assert.Equal(1, DonDestr.ac66);
        Assert.True(yes.TheEnd.activeSelf);
        Assert.Equal(0, TraelHelper.score);
        Application.Quit();
        Frames(1);
        Assert.Equal(900, PlayerPrefs.GetFloat("slavneedPR"));
        me.diasableBoss2();
        Frames(1);
        Assert.Equal(0, Engine.ActiveScene);
    }
}
