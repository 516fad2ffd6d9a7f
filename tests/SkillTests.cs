/*
 * Exercises skill buttons: Button<T> instantiates the named prefab from GameScene.SkillButtons,
 * parents it to MagicCanvas and returns the requested component, and Fill reads the Image whose
 * fillAmount shows cooldown or ammo. Buff skills are paid from TraelHelper.score and change player
 * modifiers, and MyChar2 reverts them after time advanced by Frames calls that pass 0.5f. Targeted
 * skills switch the cursor and act on the foe under Input.Click, and foes come from
 * FightTests.Foe. Further tests cover the firearm's bullets, ammo and pickup swap, and a magic
 * scroll routed into a chosen slot through CollectMagic.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static FightTests;
using static Host;

public class SkillTests
{
    public SkillTests() => Fresh();

    static T Button<T>(string name) where T : Component
    {
        GameObject b = Object.Instantiate(GameScene.SkillButtons.Single(s => s.name == name), Vector3.zero, Quaternion.identity);
        b.transform.SetParent(GameScene.MagicCanvas);
        return b.GetComponent<T>();
    }

    static Image Fill(Component skill) => skill.GetComponent<Image>();

    [Fact]
    public void BuffSkillsPaySetTheirModifiersAndMyChar2RevertsThemAfterTheirTime()
    {
        MyChar2 me = NewRun("Fighter");
        TraelHelper.score = 200;
        // With score 200, invis is interactable; once pressed it sets steModif 4, which is added
        // to stealth, and shows KGBist. Speed is 12 after six 0.5 steps, and after three more
        // steModif, speed and KGBist are back to 1, 10 and hidden.
        InvisBtn invis = Button<InvisBtn>("invis");
        Frames(1);
        Assert.True(invis.thsbtn.interactable);
        invis.pressed();
        Frames(1);
        Assert.False(invis.thsbtn.interactable);   // spent until refilled
        Assert.Equal(4, me.steModif);
        Assert.Equal(me.Cstealth + 4, me.stealth);
        Assert.True(me.KGBist.activeSelf);
        Frames(6, 0.5f);
        Assert.Equal(12, me.speed);
        Frames(3, 0.5f);
        Assert.Equal(1, me.steModif);
        Assert.Equal(10, me.speed);
        Assert.False(me.KGBist.activeSelf);

        // Frenzy is already in the scene and costs 40 (200 to 160). It sets dam to 1.5 and speed
        // to 12 with a green "DAM *1.5" label, and all of it is undone after nine 0.5 steps.
        FrenzyBtn frenzy = Find<FrenzyBtn>();
        Frames(1);
        frenzy.pressed();
        Assert.Equal(160, TraelHelper.score);
        Assert.True(me.Frenzy.activeSelf);
        Frames(1);
        Assert.Equal(1.5f, me.dam);
        Assert.Equal(12, me.speed);
        Assert.Equal("DAM *1.5", me.debuffTXT.text);
        Assert.Equal(Color.green, me.debuffTXT.color);
        Frames(9, 0.5f);
        Assert.Equal(1, me.dam);
        Assert.Equal(10, me.speed);
        Assert.False(me.Frenzy.activeSelf);

        // Berserk costs 30 (160 to 130) and cuts Fighter atk to a tenth, 11 to 1.1, while showing
        // "DAM *2"; atk is back at 11 after seventeen steps.
        BerserkBtn berserk = Button<BerserkBtn>("berserk");
        Frames(1);
        Assert.True(berserk.thsbtn.interactable);
        berserk.pressed();
        Frames(1);
        Assert.False(berserk.thsbtn.interactable);
        Assert.Equal(130, TraelHelper.score);
        Assert.Equal(11 * 0.1f, me.atk, 3);
        Assert.True(me.Yarost.activeSelf);
        Assert.Equal("DAM *2", me.debuffTXT.text);
        Frames(17, 0.5f);
        Assert.Equal(11, me.atk);
        Assert.False(me.Yarost.activeSelf);

        // Stone skin doubles def from 10 to 20 and returns it to 10 after nine steps.
        StoneSkin stone = Button<StoneSkin>("stoneskin");
        Frames(1);
        Assert.True(stone.thsbtn.interactable);
        stone.pressed();
        Frames(1);
        Assert.False(stone.thsbtn.interactable);
        Assert.Equal(20, me.def);
        Assert.True(me.Kamen.activeSelf);
        Frames(9, 0.5f);
        Assert.Equal(10, me.def);

        // Score is held at 0 for one frame and then restored, followed by six steps, after which
        // atk and def must be back at 11 and 10. Sweep then sets stunatk and garantatk and raises
        // atk to 12 for five steps, hiding VjbanE again afterwards.
        SweepBtn sweep = Button<SweepBtn>("sweep");
        float score = TraelHelper.score;
        TraelHelper.score = 0;
        Frames(1);
        TraelHelper.score = score;
        Frames(6, 0.5f);
        Assert.Equal(new[] { 11f, 10f }, new[] { me.atk, me.def });
        sweep.pressed();
        Assert.True(me.stunatk && me.garantatk);
        Assert.Equal(12, me.atk);
        Frames(5, 0.5f);
        Assert.False(me.stunatk || me.garantatk);
        Assert.Equal(11, me.atk);
        Assert.False(me.VjbanE.activeSelf);

        // Mass damage mode 0 costs 10 and takes a third of 10 hp from each foe. The remaining
        // modes cost 16 more, stun and frighten both foes, and leave a.dam at 1; the stun is still
        // on after two steps and gone after five.
        enscr a = Foe(me, new Vector3(2, 0, 4)), b = Foe(me, new Vector3(-2, 0, 4));
        Frames(1);
        score = TraelHelper.score;
        GameScene.MassDamage[0].pressed();
        Assert.Equal(10 - 10 / 3f, a.hp, 3);
        Assert.Equal(10 - 10 / 3f, b.hp, 3);
        Assert.Equal(score - 10, TraelHelper.score);
        foreach (MassDamageBtn mode in GameScene.MassDamage.Skip(1)) mode.pressed();
        Assert.True(a.stuned && a.fear && b.stuned && b.fear);
        Assert.Equal(1, a.dam);
        Assert.Equal(score - 26, TraelHelper.score);
        Frames(2, 0.5f);
        Assert.True(a.stuned && b.stuned);
        Frames(3, 0.5f);
        Assert.False(a.stuned || b.stuned);

        // At score 10, frenzy's fill drops to 0 and the button is disabled. With score 100 it
        // refills to 0.1 after two steps, so a full refill takes twenty steps, and after
        // twenty-two steps it is full and interactable again.
        TraelHelper.score = 10;
        Frames(1);
        Assert.Equal(0, Fill(frenzy).fillAmount);
        Assert.False(frenzy.thsbtn.interactable);
        TraelHelper.score = 100;
        Frames(2, 0.5f);
        Assert.Equal(0.1f, Fill(frenzy).fillAmount, 3);
        Frames(20, 0.5f);
        Assert.Equal(1, Fill(frenzy).fillAmount);
        Assert.True(frenzy.thsbtn.interactable);
        frenzy.pressed();
        Frames(1);
        Assert.False(frenzy.thsbtn.interactable);

        // Retry shows that no buff carries over: the new Fighter has the base 11 atk, 10 def, 10
        // speed and 1 dam.
        me.retrybtn();
        Frames(2);
        me = GameScene.Player;
        Assert.Equal(new[] { 11f, 10f, 10f, 1f }, new[] { me.atk, me.def, me.speed, me.dam });
    }

    [Fact]
    public void TargetedSkillsAimWithTheCursorAndActOnTheClickedEnemy()
    {
        MyChar2 me = NewRun("Vor");
        enscr foe = Foe(me, new Vector3(2, 0, 0));
        Vector3 onFoe = new Vector3(2, 0, 0), onGround = new Vector3(-3, 5, 0);
        TraelHelper.score = 100;
        FearBtn fear = Button<FearBtn>("fear");
        IntimidateBtn intimidate = Button<IntimidateBtn>("intimidate");
        ChargeBtn charge = Button<ChargeBtn>("charge");
        grenadeScr grenade = Button<grenadeScr>("grenade");
        BlinkBtn blink = Button<BlinkBtn>("blink");
        Frames(1);

        // Pressing fear switches to the targeting cursor. A Click with button 1 cancels aiming and
        // restores the normal cursor without frightening the foe; a button 0 click on the foe
        // frightens it, empties the fill and disables the button.
        fear.pressed();
        Assert.Equal("curstrgt", Cursor.current.name);
        Input.Click(1, onFoe);
        Frames(1);
        Assert.False(fear.slct);
        Assert.Equal("cursnrm", Cursor.current.name);
        Assert.False(foe.fear);
        fear.pressed();
        Input.Click(0, onFoe);
        Frames(1);
        Assert.True(foe.fear);
        Assert.Equal(0, fear.thsimag.fillAmount, 2);
        Assert.False(fear.thsbtn.interactable);

        float atk = foe.atk;
        // Intimidate lowers the foe's atk by 23 and sets intimidated, and both are undone after
        // eighteen steps.
        intimidate.pressed();
        Input.Click(0, onFoe);
        Frames(1);
        Assert.Equal(atk - 23, foe.atk);
        Assert.True(foe.intimidated);
        Frames(18, 0.5f);
        Assert.Equal(atk, foe.atk);
        Assert.False(foe.intimidated);

        // The foe is moved beside the player before the click. The grenade costs 10 (100 to 90)
        // and spawns a BulletScr aimed at the foe, which is given up to 20 frames to land for 5
        // damage.
        grenade.pressed();
        foe.transform.position = me.transform.position + new Vector3(2, -0.26f, 0);
        Input.Click(0, onFoe);
        Frames(1);
        Assert.Equal(90, TraelHelper.score);
        BulletScr shell = Find<BulletScr>();
        Assert.Same(foe.gameObject, shell.target);
        float hp = foe.hp;
        for (int i = 0; i < 20 && shell != null; i++) Frames(1);
        Assert.Equal(hp - 5, foe.hp);

        // Charge carries the player to the foe's x position, within one decimal.
        charge.pressed();
        foe.transform.position = me.transform.position + new Vector3(2, -0.26f, 0);
        Input.Click(0, onFoe);
        Frames(1);
        Assert.Equal(foe.transform.position.x, me.transform.position.x, 1);

        // Blink puts the player at the point computed from the ground click, (-3.3, -5.74, 1), and
        // leaves aiming. After two steps the fill reads 0.3 + 0.3/60, and after five more the
        // button is usable again. A click 2 units further right then lands at x -1.3.
        blink.pressed();
        Input.Click(0, onGround);
        Frames(2);
        Assert.Equal(new Vector3(-3.3f, -5.74f, 1), me.transform.position);
        Assert.False(blink.slct);
        Frames(2, 0.5f);
        Assert.Equal(0.3f + 0.3f / 60, blink.thsimag.fillAmount, 2);
        Frames(5, 0.5f);
        Assert.True(blink.thsbtn.interactable);
        blink.pressed();
        Input.Click(0, onGround + new Vector3(2, 0, 0));
        Frames(1);
        Assert.Equal(-1.3f, me.transform.position.x, 3);

        // A click just beside the player fires the shotgun; the one pellet aimed at the foe in
        // front stuns it and leaves its hp at maxhp.
        BowBtn shotgun = Button<BowBtn>("shotgun");
        enscr blinded = Foe(me, new Vector3(0, 0, 2));
        Frames(1);
        Input.Click(0, new Vector3(me.transform.position.x - 0.1f, me.transform.position.z + 2 - 3.78f, 0));
        Frames(1);
        BulletScr pellet = Assert.Single(FindAll<BulletScr>(), p => p.target == blinded.gameObject);
        for (int i = 0; i < 20 && pellet != null; i++) Frames(1);
        Assert.True(blinded.stuned);
        Assert.Equal(blinded.maxhp, blinded.hp);
    }

    [Fact]
    public void TheFirearmShootsHomingBulletsSpendsAmmoReloadsAndIsSwappedAtAPickup()
    {
        // AslavaPR 900 makes the Omsk goods appear, and among them are the magcollect gun pickups
        // used later.
        PlayerPrefs.SetFloat("AslavaPR", 900);
        MyChar2 me = NewRun("Strelok");
        BowBtn gun = Find<BowBtn>();
        Assert.Same(gun, me.st356);
        magcollect[] goods = FindAll<magcollect>();
        GameObject Reach(Component good)
        {
            Vector3 at = good.transform.position;
            me.transform.position = new Vector3(at.x + 0.3f, me.transform.position.y, at.z);
            Frames(2);
            return good.gameObject;
        }
        // The foes at 3 and -1 hear the shot but the one 12 units away does not; hp is raised to
        // 100 so the 2 damage per bullet is visible. One click fires two bullets and halves the
        // ammo fill.
        enscr foe = Foe(me, new Vector3(3, 0, 3)), other = Foe(me, new Vector3(-1, 0, 3)), far = Foe(me, new Vector3(3, 0, 12));
        foreach (enscr e in new[] { foe, other, far }) e.maxhp = e.hp = 100;
        Frames(1);
        Input.Click(0, new Vector3(2, -1, 0));
        Frames(1);
        Assert.Equal(2, FindAll<BulletScr>().Length);
        Assert.Equal(0.5f, gun.thsimag.fillAmount);
        Assert.True(foe.loudsound && other.loudsound && !far.loudsound);
        Assert.True(MyChar2.babah);
        for (int i = 0; i < 20 && FindAll<BulletScr>().Length > 0; i++) Frames(1);
        Assert.Equal(98, foe.hp);
        Assert.Equal(98, other.hp);

        // The second shot empties the fill; a frame later FireArmTXT shows and the button is
        // disabled. After a third click, twenty steps bring the fill back to 1.
        Input.Click(0, new Vector3(2, -1, 0));
        Frames(1);
        Assert.Equal(0, gun.thsimag.fillAmount);
        Frames(1);
        Assert.True(me.FireArmTXT.enabled);
        Assert.False(gun.thsbtn.interactable);
        Input.Click(0, new Vector3(2, -1, 0));
        Frames(1);
        Assert.Equal(2, FindAll<BulletScr>().Length);
        Frames(20, 0.5f);
        Assert.Equal(1, gun.thsimag.fillAmount);

        // Standing on the AK47 pickup shows its offer without setting thisitem: sell price 12 and
        // the next stats. Equip destroys both the pickup and the old gun and puts spell 15 in slot
        // 0, saved as Slot0, with the new gun at the slot's position.
        Assert.Equal("Ak47Pickup(Clone)", goods[0].name);
        GameObject pickup = Reach(goods[0]);
        Frames(3);
        Assert.Null(me.thisitem);
        Assert.True(me.firearmed);
        Assert.True(me.itemfound.activeSelf);
        Assert.True(me.EquipBtn.activeInHierarchy);
        Assert.Equal("12", me.pricetosell.text);
        Assert.Equal("26\n7\n5", me.nextstats.text);
        me.Equip();
        Frames(2);
        Assert.True(pickup == null);
        Assert.True(gun == null);
        Assert.Equal(15, GameScene.Slots[0].spellnumber);
        Assert.Equal(15, PlayerPrefs.GetFloat("Slot0"));
        Assert.Equal(GameScene.Slots[0].transform.position, me.st356.transform.position);

        // Trash on the second pickup adds its price to rubli, removes it, and leaves firearmed
        // false.
        float roubles = me.rubli;
        float price = goods[1].price;
        pickup = Reach(goods[1]);
        me.Trash();
        Frames(2);
        Assert.True(pickup == null);
        Assert.Equal(roubles + price, me.rubli);
        Assert.False(me.firearmed);

        // With only the far foe lined up 6.5 units to the left, the single shot targets it with
        // damage 25, checked as 2.5 × 10. After justmenu and a reload, slot 0 still holds spell 15
        // and the gun has shotDist 7.
        far.transform.position = me.transform.position + new Vector3(-6.5f, -0.26f, 0);
        Input.Click(0, new Vector3(me.transform.position.x - 6.6f, me.transform.position.z - 3.78f, 0));
        Frames(1);
        BulletScr shot = Assert.Single(FindAll<BulletScr>());
        Assert.Same(far.gameObject, shot.target);
        Assert.Equal(2.5f, shot.damage / 10);
        me.justmenu();
        Frames(2);
        Find<menuscr>().Chars();
        Frames(2);
        Assert.Equal(15, GameScene.Slots[0].spellnumber);
        Assert.Equal(7, GameScene.Player.st356.shotDist);
    }

    [Fact]
    public void AMagicPickupGoesIntoTheChosenSlotAndSlotsAnswerOnlyWhileChoosing()
    {
        // Slot 2 ignores raycasts until a scroll is being placed. After berserV, the collector is
        // in choosing mode holding a berserkScroll with the berserk icon, and slot 2 becomes
        // clickable with its label shown.
        MyChar2 me = NewRun("Vor");
        Frames(1);
        Assert.False(GameScene.Slots[2].thsbtn.raycastTarget);
        GameScene.Upgrades[0].berserV();
        Frames(2);
        CollectMagic collector = GameScene.Collector;
        Assert.True(collector.slct);
        GameObject scroll = collector.thsitem;
        Assert.Equal("berserkScroll(Clone)", scroll.name);
        Assert.Equal("berserkIcon", collector.thsimg.sprite.name);
        Assert.True(GameScene.Slots[2].thsbtn.raycastTarget);
        Assert.True(GameScene.Slots[2].thstxt.enabled);

        // b2 places the scroll: the scroll is destroyed, choosing ends, spell 2 is saved under
        // Slot2, and a BerserkBtn sits on the slot under MagicCanvas; a frame later the slot stops
        // taking raycasts and animating.
        GameScene.Slots[2].b2();
        Frames(1);
        Assert.True(scroll == null);
        Assert.False(collector.slct);
        Assert.Equal(2, PlayerPrefs.GetFloat("Slot2"));
        Assert.Equal(2, GameScene.Slots[2].spellnumber);
        BerserkBtn placed = Find<BerserkBtn>();
        Assert.Equal(GameScene.Slots[2].transform.position, placed.transform.position);
        Assert.Same(GameScene.MagicCanvas, placed.transform.parent);
        Frames(1);
        Assert.False(GameScene.Slots[2].thsbtn.raycastTarget);
        Assert.False(GameScene.Slots[2].thsanim.enabled);

        // The FlashBomb scroll goes through b3 into slot 3 as spell 7, with a grenadeScr placed on
        // that slot.
        GameScene.Upgrades[0].FlashBomb();
        Frames(2);
        GameScene.Slots[3].b3();
        Frames(1);
        Assert.Equal(7, GameScene.Slots[3].spellnumber);
        Assert.Equal(GameScene.Slots[3].transform.position, Find<grenadeScr>().transform.position);
    }
}
