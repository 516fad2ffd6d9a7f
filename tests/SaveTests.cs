/*
 * Saves a run two ways, returning to the menu with justmenu and quitting with justquit, then loads
 * it back and compares stats, equipment, map nodes, spells, perks and trader goods. The second
 * test kills the player and checks the game-over panel, then retrybtn, which starts scene 1 again
 * with the run keys zeroed but glory kept, then quitbtn, and finally justquit on a fresh run. Both
 * tests start Vor on level one, wait 40 frames and press Home before using the map nodes.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Host;

public class SaveAndGameOverTests
{
    public SaveAndGameOverTests() => Fresh();

    [Fact]
    public void ARunSavedByTheMenuAndByQuittingComesBackWhole()
    {
        MyChar2 me = NewRun("Vor", "one");
        Frames(40);
        GameScene.Home.pressed();
        Frames(1);
        // Items 0 and 3 are dropped onto the player and equipped one after the other, giving the
        // hat and footwear that are compared after the reload.
        Object.Instantiate(GameScene.Items[0], me.transform.position, Quaternion.identity);
        Frames(2);
        me.Equip();
        Object.Instantiate(GameScene.Items[3], me.transform.position, Quaternion.identity);
        Frames(2);
        me.Equip();
        Assert.Equal("Boots", me.obuvSPR.sprite.name);   // footwear is drawn where Start draws it
        // Entering the first node that has enemies and setting that room's enemy hp to 0 brings
        // score to 1; Charges is pressed before the node kinds are read.
        GameScene.Nodes.First(n => n.nomer == 1 && n.EnB).pressed();
        Frames(1);
        TraelHelper.RoomEn[0].GetComponent<enscr>().hp = 0;
        Frames(3);
        GameScene.Charges.pressed();
        // Each node numbered 1 to 18 has a string saved under name plus row. After the reload,
        // reflection reads the TravelScr bool field with that name on the node, and it must be
        // true, which shows every node kept its kind.
        var kinds = GameScene.Nodes.Where(n => n.nomer is > 0 and < 19).ToDictionary(n => n.name + n.row, n => PlayerPrefs.GetString(n.name + n.row));
        Assert.All(kinds.Values, k => Assert.NotEqual("", k));
        Assert.Equal(22, me.atk);
        Assert.Equal(1, TraelHelper.score);

        // justmenu returns to the menu, whose continue panel shows Mafioso, and Chars reloads the
        // run; after 40 frames the equipment, room number, score, nodes and slot 0 spell must
        // match.
        me.justmenu();
        Frames(2);
        menuscr menu = Find<menuscr>();
        Assert.Equal("Mafioso", menu.charClass.text);
        menu.Chars();
        Frames(40);
        me = GameScene.Player;
        Assert.Equal(22, me.atk);
        Assert.Equal(2, me.Hatk);
        Assert.Equal(4, me.hatN);
        Assert.Equal("Cap", me.hatDiscr.discrS);
        Assert.Equal("kepkaSPR", me.HeadwearInv.sprite.name);
        Assert.Equal("shlepkSPR", me.obuvSPR.sprite.name);
        Assert.Equal(1, GameScene.Helper.roomnum);
        Assert.Equal(1, TraelHelper.score);
        Assert.All(GameScene.Nodes.Where(n => kinds.ContainsKey(n.name + n.row)),
            n => Assert.True((bool)typeof(TravelScr).GetField(kinds[n.name + n.row]).GetValue(n)));
        Assert.Equal(9, GameScene.Slots[0].spellnumber);
        Assert.Contains(Children(GameScene.MagicCanvas), t => t.name == "invis(Clone)");
        // Entering the node again after the reload brings Charges.times to 2.
        GameScene.Nodes.First(n => n.nomer == 1 && n.EnB).pressed();
        Frames(2);
        Assert.Equal(2, GameScene.Charges.times);

        // Touching flame 0 with the trader active rolls three distinct goods. It also adds 2 atk,
        // so the restarted run shows 24, and it fills perk slot 1 at (-360, -234).
        GameScene.Trader.SetActive(true);
        GameScene.Flames[0].gameObject.SetActive(true);
        me.transform.position = GameScene.Flames[0].transform.position;
        Frames(30);
        TraderScr trader = GameScene.Trader.GetComponent<TraderScr>();
        int[] goods = { trader.randomI1, trader.randomI2, trader.randomI3 };
        Assert.Equal(3, goods.Distinct().Count());
        me.justquit();
        Frames(1);
        Assert.True(Engine.HasQuit);
        Assert.Equal(1, PlayerPrefs.GetInt("new"));

        // After the restart, the trader must offer the same three goods.
        Restart();
        Menu().Chars();
        Frames(2);
        Assert.Equal(24, GameScene.Player.atk);
        Assert.Equal(1, GameScene.Perks.perkkolvo);
        Assert.True(GameScene.Perks.perkSlots[1].activeSelf);
        Assert.Equal(new Vector3(-360, -234, 0), GameScene.Perks.perkSlots[1].transform.localPosition);
        GameScene.Trader.SetActive(true);
        Frames(1);
        trader = GameScene.Trader.GetComponent<TraderScr>();
        Assert.Equal(goods, new[] { trader.randomI1, trader.randomI2, trader.randomI3 });
    }

    [Fact]
    public void DeathShowsGameOverAndTheButtonsStartAgainOrLeave()
    {
        MyChar2 me = NewRun("Vor", "one");
        Frames(40);
        GameScene.Home.pressed();
        GameScene.Nodes.First(n => n.nomer == 1 && n.EnB).pressed();
        Frames(1);
        // Score and Aslava are set just before hp drops to 0, so the game-over state can be
        // checked: score reset to 0, 42 glory shown, enemies and room cleared, and the player
        // moved to x 9999.
        TraelHelper.score = 5;
        me.Aslava = 42;
        me.hp = 0;
        Frames(1);
        Assert.True(me.gamovGB.activeSelf);
        Assert.Empty(TraelHelper.RoomEn);
        Assert.Equal(0, GameScene.Helper.roomnum);
        Assert.Equal(0, TraelHelper.score);
        Assert.Equal(9999, me.transform.position.x);
        Assert.Equal("42 славы", me.AslavaTXT.text);
        Assert.False(TraelHelper.firstchoice);

        // Run keys are set before retry so their reset can be seen; AslavaPR receives the 42, and
        // the new Vor starts with 16 hp and no game-over panel.
        PlayerPrefs.SetInt("new", 1);
        PlayerPrefs.SetFloat("Attack", 2);
        PlayerPrefs.SetFloat("scorePR", 7);
        me.retrybtn();
        Frames(1);
        Assert.Equal(1, Engine.ActiveScene);
        me = GameScene.Player;
        Assert.Equal(0, PlayerPrefs.GetInt("new"));
        Assert.Equal(0, PlayerPrefs.GetFloat("Attack"));
        Assert.Equal(0, PlayerPrefs.GetFloat("scorePR"));
        Assert.Equal(42, PlayerPrefs.GetFloat("AslavaPR"));
        Assert.Equal(16, me.hp);
        Assert.False(me.gamovGB.activeSelf);

        // quitbtn goes to scene 0 and leaves new at 0, so no saved run is offered.
        me.quitbtn();
        Frames(1);
        Assert.Equal(0, Engine.ActiveScene);
        Assert.Equal(0, PlayerPrefs.GetInt("new"));

        // Quitting a fresh run clears firstchoice and sets new to 1.
        me = NewRun("Vor", "one");
        TraelHelper.firstchoice = true;
        me.justquit();
        Frames(1);
        Assert.True(Engine.HasQuit);
        Assert.False(TraelHelper.firstchoice);
        Assert.Equal(1, PlayerPrefs.GetInt("new"));
    }
}
