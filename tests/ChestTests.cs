/*
 * Runs the game through Host's frame loop and checks what chests, parcels, bags, the well and the
 * altar give when the player is moved onto them. A test builds a player with NewRun, places or
 * activates the object, moves the player and advances frames, then reads stats, PlayerPrefs,
 * DonDestr counters and the loot that FindAll returns. Destroyed objects are checked through
 * Unity's null rule.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Host;

public class ChestTests
{
    public ChestTests() => Fresh();

    static sundukScr Place(GameObject prefab, Vector3 at) => Object.Instantiate(prefab, at, Quaternion.identity).GetComponent<sundukScr>();

    [Fact]
    public void ChestsParcelsAndBagsGiveTheirLootWhenTouched()
    {
        MyChar2 me = NewRun("Ko4ka");
        Vector3 at = me.transform.position;
        PlayerPrefs.SetInt("CHESTLOVER", 1);
        me.gameObject.AddComponent<BoxCollider>().size = new Vector3(0.6f, 1, 0.6f);   // a second collider touches too
        // With two colliders on the player, Physics.Contacts pairs each of them with the chest, so
        // the chest hears OnCollisionStay twice in the touching frame; the single +34 of
        // experience below shows the loot is given once.
        sundukScr chest = Place(GameScene.Chest, at + new Vector3(3, 0, 0));
        Frames(1);
        float exp = me.expcur;
        me.transform.position = chest.transform.position + new Vector3(0.5f, 0, 0);
        Frames(1);
        Assert.True(chest == null);
        Assert.InRange(FindAll<RegenPrice>().Length, 1, 6);
        // 6 is what Rigidbody.AddForce gives in one step for an upward force of 300 on a body of
        // mass 1: 300 × 0.02 / 1.
        Assert.All(FindAll<RegenPrice>(), r => Assert.Equal(300 * 0.02f, r.GetComponent<Rigidbody>().velocity.y, 3));
        Assert.Equal(exp + 34, me.expcur);
        Assert.Equal(1, PlayerPrefs.GetInt("Sunduk(Clone)"));
        Assert.Equal(1, DonDestr.ac10);

        GameScene.Helper.roomnum = 7;
        sundukScr parcel = Place(GameScene.Parcel, at + new Vector3(-3, 0, 0));
        parcel.weapon = true;
        Frames(1);
        Assert.True(parcel.tier2);
        parcel.unique = false;
        me.transform.position = parcel.transform.position;
        Frames(1);
        itemscr loot = Assert.Single(FindAll<itemscr>());
        Assert.Equal("Shovel(Clone)", loot.name);
        Assert.Equal(1, loot.opened);

        me.Aslava = 2100;
        parcel = Place(GameScene.Parcel, at + new Vector3(-6, 0, 0));
        Frames(1);
        Assert.Equal(5, parcel.chanceToU);
        parcel.unique = true;
        me.transform.position = parcel.transform.position;
        Frames(1);
        Assert.Contains(FindAll<itemscr>(), i => i.name == "Badge(Clone)");

        me.Aslava = 7800;
        sundukScr[] parcels = Enumerable.Range(0, 1000).Select(i => Place(GameScene.Parcel, at + new Vector3(100 + 2 * i, 0, 0))).ToArray();
        Frames(1);
        Assert.All(parcels, p => Assert.Equal(52, p.chanceToU));
        // For 1000 rolls at 52% the mean is 520 and the standard deviation about 15.8, so 450 and
        // 600 lie about 4.4 and 5 deviations away and the check almost never fails by chance.
        Assert.InRange(parcels.Count(p => p.unique), 450, 600);   // one roll at 52 in 100
        foreach (sundukScr p in parcels) Object.Destroy(p.gameObject);

        sundukScr bag = Place(GameScene.Chest, at + new Vector3(0, 2, 6));
        bag.hpbag2 = true;
        Frames(4);
        Assert.Equal(at.y + 2 - 0.2f, bag.transform.position.y, 3);
        me.transform.position = bag.transform.position + new Vector3(0, -1, 0);
        Frames(1);
        Assert.Equal(1, DonDestr.ac14);
        Assert.Contains(FindAll<RegenPrice>(), r => r.transform.position.y > -4.6f);

        PlayerPrefs.SetInt("DIVMIR", 1);
        chest = Place(GameScene.Chest, at + new Vector3(9, 0, 0));
        bag = Place(GameScene.Chest, at + new Vector3(12, 0, 0));
        bag.hpbag2 = true;
        Frames(1);
        Assert.True(chest == null);
        Assert.False(bag == null);
    }

    [Fact]
    public void TheWellTakesRoublesForPrizesAndTheAltarTakesBlood()
    {
        MyChar2 me = NewRun("Ko4ka");
        GameObject well = GameScene.Well;
        well.SetActive(true);
        me.rubli = 20;
        me.transform.position = well.transform.position + new Vector3(0.3f, 0.26f, 0);
        Frames(1);
        Assert.Equal(15, me.rubli);
        // The well took 5 at the first touch, and it then takes nothing for 20 frames and 5 more
        // within the next 30, so its second payment comes between 21 and 50 frames after the
        // first.
        Frames(20);
        Assert.Equal(15, me.rubli);
        Frames(30);
        Assert.Equal(10, me.rubli);
        Frames(1);
        Assert.Single(FindAll<itemscr>(), i => i.opened == 1);
        wellScr w = well.GetComponent<wellScr>();
        Assert.InRange(w.chanceToDrop, 5, 14);

        GameObject altar = GameScene.Altar;
        altar.SetActive(true);
        SacrificeScr s = altar.GetComponent<SacrificeScr>();
        me.transform.position = altar.transform.position;
        me.hp = 30;
        s.spilled = 2.99f;
        Frames(1);
        // Standing on the altar moves 0.02 of the player's hp into spilled per frame: 30 becomes
        // 29.98 and 2.99 becomes 3.01.
        Assert.Equal(30 - 0.02f, me.hp, 3);
        Assert.Equal(3.01f, s.spilled, 3);
        // fillAmount is spilled over 40, here 3.01 / 40 ≈ 0.075; Image clamps it to 0..1.
        Assert.Equal(3.01f / 40, s.bloodIMG.fillAmount, 3);
        Assert.True(s.bloodpart.activeSelf);
        Frames(1);
        Assert.True(s.cr1);
        Assert.Equal(2, FindAll<itemscr>().Length);
        s.spilled = 35.5f;
        Frames(1);
        Assert.True(s.cr2 && s.cr3 && s.cr4);
        Assert.Equal(5, FindAll<itemscr>().Length);
        me.transform.position += new Vector3(3, 0, 0);
        Frames(1);
        Assert.False(s.bloodpart.activeSelf);
    }
}
