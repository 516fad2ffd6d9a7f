/*
 * Drives a real run through whole frames to check movement, hiding in a bush, an ally's greeting
 * and melee blows. Foe spawns an enemy beside the player and registers it in the room's enemy
 * list. GuaranteedHit measures the damage of one forced blow. Each test starts from the clean
 * state that the constructor restores.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Host;

public class FightTests
{
    public FightTests() => Fresh();

    /// <summary>An enemy of the room, standing at offset from the player.</summary>
    public static enscr Foe(MyChar2 me, Vector3 offset, GameObject prefab = null)
    {
        // The enemy spawns 0.26 lower than the player's offset point, which matches the +0.26
        // height the tests give the player above room points. It is rotated 270 degrees about x.
        GameObject e = Object.Instantiate(prefab ?? GameScene.Enemy, me.transform.position + offset + new Vector3(0, -0.26f, 0), Quaternion.Euler(270, 0, 0));
        // Only enemies added to RoomEn count as the room's enemies.
        TraelHelper.RoomEn.Add(e);
        return e.GetComponent<enscr>();
    }

    /// <summary>The next exchange with a guaranteed hit: the hp the enemy lost.</summary>
    static float GuaranteedHit(MyChar2 me, enscr foe)
    {
        // garantatk forces the next exchange to land; the assert after the loop checks that the
        // flag was used up.
        me.garantatk = true;
        float before = foe.hp;
        // The loop stops on the first frame in which the foe loses hp, and gives up after 60
        // frames (one second at the default step).
        for (int i = 0; i < 60 && foe.hp == before; i++)
        {
            // The foe is moved back beside the player on every frame so that knockback or its own
            // movement can't take it out of reach.
            foe.transform.position = me.transform.position + new Vector3(0.3f, -0.26f, 0);
            Frames(1);
        }
        Assert.False(me.garantatk);
        return before - foe.hp;
    }

    [Fact]
    public void TheBodyMovesFromTheAxesAtTheClassSpeedFacesItsWayAndHidesInABush()
    {
        MyChar2 me = NewRun("Vor");
        Vector3 start = me.transform.position;
        Input.SetAxis("Horizontal", -1);
        Frames(61);
        Input.SetAxis("Horizontal", 0);
        // After 61 frames the expected shift is 1.2 units left (10 × 0.12), checked to one decimal
        // place.
        Assert.Equal(start.x - 10 * 0.12f, me.transform.position.x, 1);
        Assert.Equal(-1, me.transform.localScale.x);
        Assert.True(me.thsAnim.GetBool("walk"));
        Assert.True(me.steps.isPlaying);
        // One frame with the axis at zero must stop both the walk animation and the step sound.
        Frames(1);
        Assert.False(me.thsAnim.GetBool("walk"));
        Assert.False(me.steps.isPlaying);

        me.transform.position = GameScene.Bush.transform.position + new Vector3(0, 0, 0.3f);
        Frames(2);
        Assert.Equal(2, me.tempstealth);
        Assert.True(me.hidetxt.enabled);
        Assert.Equal(me.Cstealth + 2 + me.steModif, me.stealth);
        me.transform.position += new Vector3(0, 0, 3);
        Frames(6);
        Assert.False(me.hidetxt.enabled);
        // Leaving the bush hides the text at once but keeps the stealth bonus for a while: it is
        // still 2 after 6 frames and 0 after 12 more.
        Assert.Equal(2, me.tempstealth);
        Frames(12);
        Assert.Equal(0, me.tempstealth);

        moves walker = Find<moves>();
        walker.transform.position = walker.target.position + new Vector3(0, 0.26f, -5f);
        Input.SetAxis("Vertical", 1);
        Frames(1);
        walker.transform.position = walker.target.position + new Vector3(0, 0.26f, -2.5f);
        Frames(2);
        Input.SetAxis("Vertical", 0);
        Assert.Equal("Hello, comrade.", walker.messtext.text);
        Assert.Equal(1, walker.target.GetComponent<greatscr>().number);
        Assert.True(walker.cc.isKinematic);
        Assert.False(walker.thsAnim.GetBool("walk") || walker.steps.isPlaying);   // a stopped walker makes no steps
    }

    [Fact]
    public void AnUnawareEnemyTakesACritThenStrikesBackAndAGuaranteedHitFinishesIt()
    {
        MyChar2 me = NewRun("Ko4ka");
        float hp = me.hp;
        enscr foe = Foe(me, new Vector3(0.3f, 0, 0));
        foe.atk = 30;
        foe.maxhp = foe.hp = 100;
        Frames(1);
        // A 6-damage blow scaled by 1.5 on an unaware foe: 100 − 9 = 91 hp.
        Assert.Equal(100 - 6 * 1.5f, foe.hp);
        Assert.True(me.critTXT.enabled);
        Assert.True(foe.atkB);
        Assert.Equal(hp - 2, me.hp);
        Assert.Equal("-4%", me.ChanceToBlockTXT.text);
        Frames(30);
        Assert.Equal(hp - 4, me.hp);
        Assert.Equal("68%", me.ChanceToHitTXT.text);

        Frames(30);
        foe.atk = 0;
        // With the foe's attack set to 0, a plain guaranteed hit does the base 6 damage.
        Assert.Equal(6, GuaranteedHit(me, foe));
        Assert.Equal(foe.hp / foe.maxhp, foe.hpimg.fillAmount);
    }

    [Fact]
    public void StunbackStunAttackAndDoubleDamageChangeTheBlow()
    {
        MyChar2 me = NewRun("Ko4ka");
        me.stunback = 1;
        enscr foe = Foe(me, new Vector3(0.3f, 0, 0));
        foe.maxhp = foe.hp = 1000;
        float hp = me.hp;
        Frames(1);
        // 1000 − 18 − 6 = 976: the stun-back blow adds 18 on top of the normal 6.
        Assert.Equal(1000 - 18 - 6, foe.hp);
        Assert.True(foe.stuned);
        Assert.Equal(hp, me.hp);
        Frames(70);
        Assert.False(foe.stuned);

        me.stunback = 0;
        me.doubleD = 1;
        float[] hits = new float[6];
        foe.atk = 0;
        for (int i = 0; i < 6; i++)
        {
            me.stunatk = i == 0;
            hits[i] = GuaranteedHit(me, foe);
            if (i == 0) Assert.True(foe.stuned);
        }
        // With doubleD set, only the fifth guaranteed hit (index 4) does double damage, 12. The
        // stun attack on the first hit adds no damage.
        Assert.Equal(new float[] { 6, 6, 6, 6, 12, 6 }, hits);
        Assert.False(me.stunatk);
    }
}
