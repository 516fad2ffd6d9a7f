/*
 * Spawns item prefabs beside the player and checks the whole item flow. This covers falling, the
 * comparison panel, equipping hats, weapons and badges, declining and selling, and unlocking
 * priced drops with score. A theory checks which class and item combinations show the equip
 * button. TraderTests walks the trader through following the player, rolling three different
 * goods, selling, and refusing a sale the player can't pay for.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Host;

public class ItemTests
{
    public ItemTests() => Fresh();

    /// <summary>
    /// Instantiates the prefab at index item from from, or from GameScene.Items when from is null,
    /// at the player's position plus offset.
    /// </summary>
    static itemscr Put(int item, MyChar2 me, Vector3 offset, GameObject[] from = null) =>
        Object.Instantiate((from ?? GameScene.Items)[item], me.transform.position + offset, Quaternion.identity).GetComponent<itemscr>();

    [Fact]
    public void ItemsFallCompareOpenThePanelAndAreEquippedDeclinedUnlockedOrSold()
    {
        MyChar2 me = NewRun("Vor");
        itemscr falling = Put(0, me, new Vector3(5, 2, 0));
        Frames(3);
        // After 3 frames the item has dropped 0.15 units below the height it spawned at.
        Assert.Equal(me.transform.position.y + 2 - 0.15f, falling.transform.position.y, 3);
        Object.Destroy(falling.gameObject);

        itemscr shovel = Put(2, me, new Vector3(0.3f, 0, 0));
        Frames(2);
        Assert.True(me.itemfound.activeSelf);
        Assert.True(me.OpenedItem.activeSelf);
        Assert.True(me.EquipBtn.activeSelf);
        Assert.Equal("⇈", shovel.arATK.text);
        Assert.Equal("=", shovel.arDEF.text);
        // The panel lists the stats the player would have with the shovel equipped; atk 23 and dam
        // 3 match the values checked after Equip.
        Assert.Equal("23\n8\n3\n20\n2\n10", me.nextstats.text);
        Assert.Same(shovel.thsimg, me.newitem.sprite);
        me.Equip();
        Frames(1);
        // Equipping destroys the picked item; Unity's overloaded == reports a destroyed object as
        // null.
        Assert.True(shovel == null);
        Assert.Equal(new[] { 2f, 3f, 2f }, new[] { me.weapN, me.Watk, me.WBdam });
        Assert.Equal(23, me.atk);
        Assert.Equal(3, me.dam);
        Assert.Equal("Shovel", PlayerPrefs.GetString("weaponDiscrPR"));
        Assert.Equal("Shovel", me.WeaponInv.sprite.name);

        itemscr hat = Put(0, me, new Vector3(0.3f, 0, 0));
        hat.maxhp = 4;
        Frames(2);
        float hp = me.hp, maxhp = me.maxhp;
        me.Equip();
        Assert.Equal(maxhp + 4, me.maxhp);
        // Both maxhp and hp rise by the hat's 4, and hp rises only once, not again on later
        // frames.
        Assert.Equal(hp + 4, me.hp);   // the hat's hp comes once

        itemscr badge = Put(4, me, new Vector3(0.3f, 0, 0));
        Frames(2);
        me.Equip();
        // The badge (item 4) grants a perk in slot 16 and sets achievement flag ac56.
        Assert.Equal(1, GameScene.Perks.perkkolvo);
        Assert.Equal(16, GameScene.Perks.slot1);
        Assert.True(GameScene.Perks.perkSlots[16].activeSelf);
        Assert.Equal(1, DonDestr.ac56);

        itemscr cap = Put(0, me, new Vector3(0.3f, 0, 0));
        Frames(2);
        Assert.False(me.EquipBtn.activeSelf);
        me.No();
        Assert.True(cap.was1);
        // After No the panel stays closed on the next frame too, because the item is marked was1.
        Assert.False(me.itemfound.activeSelf);
        Frames(1);
        Assert.False(me.itemfound.activeSelf);
        float roubles = me.rubli;
        me.thisitem = cap.gameObject;
        // Trash needs thisitem set to the object to sell. Selling the cap gives 10 roubles.
        me.Trash();
        Frames(1);
        Assert.True(cap == null);
        Assert.Equal(roubles + 10, me.rubli);

        TraelHelper.score = 7;
        itemscr locked = Put(0, me, new Vector3(2, 0, 0), GameScene.Drops);
        itemscr dear = Put(1, me, new Vector3(-2, 0, 0), GameScene.Drops);
        Frames(2);
        // With a score of 7, the price of an affordable drop shows white and the price of one that
        // can't be paid shows red.
        Assert.Equal(Color.white, locked.priceTXT.color);
        Assert.Equal(Color.red, dear.priceTXT.color);
        Assert.Equal("10", dear.priceTXT.text);
        me.transform.position = dear.transform.position;
        Frames(2);
        Assert.False(me.itemfound.activeSelf);
        Assert.True(me.ClosedItem.activeSelf);
        me.transform.position = locked.transform.position;
        Frames(2);
        Assert.True(me.itemfound.activeSelf);
        Assert.True(me.ClosedItem.activeSelf);
        me.unlck();
        // Unlocking costs 5 score (7 → 2) and saves the unlock under the clone's name in prefs.
        Assert.Equal(2, TraelHelper.score);
        Assert.Equal(1, PlayerPrefs.GetInt("Cap(Clone)"));
        Assert.False(locked.stop.activeSelf);
        Assert.True(me.OpenedItem.activeSelf);
        Assert.False(me.ClosedItem.activeSelf);

        // Restart keeps prefs, so the Cap drop unlocked above now spawns already open (opened 1)
        // and the other drop stays shut.
        Restart();
        me = NewRun("Vor");
        Assert.Equal(1, Put(0, me, new Vector3(2, 0, 0), GameScene.Drops).opened);
        Assert.Equal(0, Put(1, me, new Vector3(0.3f, 0, 0), GameScene.Drops).opened);
        TraelHelper.score = 10;
        Frames(2);
        Assert.True(me.ClosedItem.activeSelf && me.EquipBtn.activeSelf);
        // The equip button is active itself but sits under the closed panel until unlck opens it.
        Assert.False(me.EquipBtn.activeInHierarchy);
        me.unlck();
        Assert.True(me.EquipBtn.activeInHierarchy);
    }

    [Theory]
    [InlineData("Strelok", 0, 0, true)]
    [InlineData("Strelok", 0, 1, false)]
    [InlineData("Fighter", 1, 1, true)]
    [InlineData("Fighter", 1, 2, false)]
    [InlineData("Fighter", 0, 1, false)]
    [InlineData("Ko4ka", 0, 2, false)]
    public void TheClassDecidesTheEquipButton(string cls, int kulaki, int item, bool button)
    {
        MyChar2 me = NewRun(cls);
        PlayerPrefs.SetInt("KULAKI", kulaki);
        // The button is first set to the opposite of the expected value, so that the assertion
        // shows the item set it. A Fighter with KULAKI 0 keeps the scene's state.
        if (cls != "Fighter" || kulaki == 1) me.EquipBtn.SetActive(!button);   // otherwise it stays as the scene has it
        Put(item, me, new Vector3(0.3f, 0, 0));
        Frames(2);
        Assert.Equal(button, me.EquipBtn.activeSelf);
    }
}

public class TraderTests
{
    public TraderTests() => Fresh();

    [Fact]
    public void TheTraderFollowsOffersThreeGoodsAndSells()
    {
        MyChar2 me = NewRun("Vor");
        GameObject trader = GameScene.Trader;
        TraderScr t = trader.GetComponent<TraderScr>();
        me.transform.position = GameScene.TradePlace + new Vector3(0, 0.26f, 3);
        trader.SetActive(true);
        Frames(1);
        // Once activated, the trader heads for a point offset (3, 0, 3) from the player.
        Assert.Equal(me.transform.position + new Vector3(3, 0, 3), t.cc.destination);
        Frames(200);
        // After 200 frames the three slots hold three different goods.
        Assert.Equal(3, new[] { t.randomI1, t.randomI2, t.randomI3 }.Distinct().Count());
        Assert.False(me.shopgb.activeSelf);

        // The shop opens only when the player stands close, here 0.5 from the trader.
        me.transform.position = trader.transform.position + new Vector3(0.5f, 0, 0);
        me.rubli = 100;
        Frames(1);
        Assert.True(me.shopgb.activeSelf);
        Assert.Same(t, me.st4);
        Assert.Same(t.imgarr[t.randomI1], me.good1.sprite);
        Assert.Equal(t.price[t.randomI2], me.price2);
        Assert.Equal(t.price[t.randomI3].ToString(), t.priceTXT3.text);
        Assert.Equal(t.itemdiscrE[t.randomI1], t.discrTXT1.text);
        Assert.Equal("100", me.shoprubl.text);

        string good = t.goodsarr[t.randomI1].name;
        float price = me.price1;
        me.buy1();
        Assert.Equal(100 - price, me.rubli);
        Assert.Equal(-1, t.randomI1);
        // The bought good is instantiated, and its name carries both the clone and the
        // renderer-instance suffixes.
        Assert.Contains(FindAll<itemscr>(), i => i.name == good + "(Clone)(instance)");
        Frames(1);
        Assert.Same(t.sold, me.good1.sprite);
        Assert.Equal("", t.priceTXT1.text);
        // Buying from a slot already sold (index −1) takes no money.
        me.buy1();
        Assert.Equal(100 - price, me.rubli);
        me.rubli = 100;
        me.buy3();
        Frames(1);
        Assert.Equal(new[] { -1, -1 }, new[] { t.randomI1, t.randomI3 });   // two sold slots stay sold
        Assert.Same(t.sold, me.good3.sprite);

        me.rubli = 0;
        me.buy2();
        // With 0 roubles the sale is refused and the slot keeps its good.
        Assert.NotEqual(-1, t.randomI2);
        me.transform.position += new Vector3(5, 0, 0);
        Frames(1);
        Assert.False(me.shopgb.activeSelf);
    }
}
