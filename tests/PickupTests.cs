/*
 * Spawns named pickup prefabs from GameScene.Pickups around a Ko4ka player and checks their
 * movement, their effects on stats, score and roubles, and the matching PlayerPrefs and UI text.
 * The second test checks Omsk decorations, timed objects and the book lottery, which depend on
 * saved glory in AslavaPR. Drop only instantiates a prefab, and each effect is observed after
 * Frames.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Host;

public class PickupTests
{
    public PickupTests() => Fresh();

    static GameObject Drop(string name, Vector3 at) => Object.Instantiate(GameScene.Pickups[name], at, Quaternion.identity);

    [Fact]
    public void PickupsDriftFallAndAreCollectedForTheirKind()
    {
        MyChar2 me = NewRun("Ko4ka");
        Vector3 at = me.transform.position;
        GameObject cigar = Drop("Cigar", at + new Vector3(0.45f, 0, 0));
        // The cigar starts 0.45 away and gets up to 90 frames to reach the player; collecting it
        // adds 3 score, which is saved in scorePR and shown in CrapTXT.
        for (int i = 0; i < 90 && cigar != null; i++) Frames(1);
        Assert.True(cigar == null);
        Assert.Equal(3, TraelHelper.score);
        Assert.Equal(3, PlayerPrefs.GetFloat("scorePR"));
        Assert.Equal("3", me.CrapTXT.text);

        me.hp = 10;
        Drop("HpPickup", at);
        Frames(1);
        Assert.Equal(15, me.hp);
        // With ZOZH set, an hp pickup is still consumed but heals nothing, so hp stays at 15.
        PlayerPrefs.SetInt("ZOZH", 1);
        GameObject hp = Drop("HpPickup", at);
        Frames(1);
        Assert.True(hp == null);
        Assert.Equal(15, me.hp);

        float atk = me.atk, def = me.def, dam = me.dam;
        Drop("AtkPickup", at);
        Drop("DefPickup", at);
        Drop("DamPickup", at);
        Frames(1);
        Assert.Equal(new[] { atk + 1, def + 1, dam + 1 }, new[] { me.atk, me.def, me.dam });
        Assert.Equal(1, DonDestr.ac13);
        Drop("Rouble", at);
        Frames(1);
        // A rouble pickup gives a random amount, so only the 15 to 25 range and the label showing
        // its whole-number value are checked.
        Assert.InRange(me.rubli, 15, 25);
        Assert.Equal(((int)me.rubli).ToString(), me.RublTXT.text);

        // Spawned 5 units to the side and 2 up, the hp pickup sinks by 0.5 over 10 frames while
        // the rouble keeps its height.
        GameObject falling = Drop("HpPickup", at + new Vector3(5, 2, 0)), rouble = Drop("Rouble", at + new Vector3(-5, 2, 0));
        Frames(10);
        Assert.Equal(at.y + 2 - 0.5f, falling.transform.position.y, 3);
        Assert.Equal(at.y + 2, rouble.transform.position.y, 3);

        // With ADREN set, the expected hp loss over 10 frames is 10 × maxhp/10 × 0.001, that is
        // maxhp × 0.001 in total.
        PlayerPrefs.SetInt("ADREN", 1);
        float before = me.hp;
        Frames(10);
        Assert.Equal(before - 10 * me.maxhp / 10 * 0.001f, me.hp, 3);
    }

    [Fact]
    public void OmskGoodsBooksAndDecorations()
    {
        // AslavaPR 900 brings the Omsk goods: three items within 4 units and the bird. At 899,
        // further down, neither appears.
        PlayerPrefs.SetFloat("AslavaPR", 900);
        MyChar2 me = NewRun("Ko4ka");
        OmskStuff omsk = Find<OmskStuff>();
        Assert.Equal(3, FindAll<itemscr>().Count(i => Vector3.Distance(i.transform.position, omsk.transform.position) < 4));
        Assert.True(omsk.OmskBird.activeSelf);

        randomscale grass = Find<randomscale>();
        Assert.InRange(grass.transform.localScale.y, 1.1f, 1.5f);
        Assert.Equal(0.00001f, grass.transform.localScale.z);
        randomSound birds = Find<randomSound>();
        Assert.True(birds.thssurc.isPlaying);
        Assert.Contains(birds.thssurc.clip, birds.audis);
        destroyme smoke = Find<destroyme>();
        // The smoke object survives 290 frames and is gone by frame 305.
        Frames(290);
        Assert.False(smoke == null);
        Frames(15);
        Assert.True(smoke == null);
        GameScene.Lottery.SetActive(true);
        BookLottery books = Find<BookLottery>();
        // Each book is touched and slot 1's b1 takes it; after all of them the lottery object is
        // destroyed and slot 1 holds spell 13.
        foreach (GameObject book in books.books)
        {
            me.transform.position = book.transform.position;
            Frames(2);
            GameScene.Slots[1].b1();
            Frames(2);
        }
        Assert.True(books == null);
        Assert.Equal(13, GameScene.Slots[1].spellnumber);


        Fresh();
        PlayerPrefs.SetFloat("AslavaPR", 899);
        NewRun("Ko4ka");
        Assert.False(Find<OmskStuff>().OmskBird.activeSelf);
        Assert.Empty(FindAll<itemscr>());
    }
}
