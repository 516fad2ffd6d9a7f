/*
 * Checks the travel map built at the start of a run: the node types in rows a, b and c, the links
 * between nodes, and the room that each kind of node loads. Pressing a node moves the player,
 * crosses the node and opens only the next node in its row. It also checks cigar spawning at
 * pseudo-random points, and the two birds and the charges button that reopen the map. Node and
 * Open read nodes and their Button state.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Host;

public class MapTests
{
    public MapTests() => Fresh();

    /// <summary>
    /// Single throws unless exactly one node has the given number and row.
    /// </summary>
    static TravelScr Node(int nomer, string row) => GameScene.Nodes.Single(n => n.nomer == nomer && n.row == row);
    static bool Open(TravelScr n) => n.GetComponent<Button>().interactable;

    static MyChar2 StartAndEnterHome()
    {
        MyChar2 me = NewRun("Vor", "one");
        // 40 frames let the map finish building before any node is pressed.
        Frames(40);
        GameScene.Home.pressed();
        Frames(1);
        return me;
    }

    [Fact]
    public void TheMapPlacesNodeTypesLinksNodesAndEachPressEntersItsRoom()
    {
        MyChar2 me = NewRun("Vor", "one");
        Frames(40);
        foreach (string row in new[] { "a", "b", "c" })
        {
            var nodes = GameScene.Nodes.Where(n => n.row == row).ToList();
            // In every row, treasure sits only at nodes 3, 9 and 15. Each other special type
            // appears 2 to 4 times, and every plain node below 19 is an enemy node.
            Assert.Equal(new[] { 3, 9, 15 }, nodes.Where(n => n.TreasureB).Select(n => n.nomer));
            Assert.InRange(nodes.Count(n => n.ShopB), 2, 4);
            Assert.InRange(nodes.Count(n => n.QuestionB), 2, 4);
            Assert.InRange(nodes.Count(n => n.miniBossB), 2, 4);
            Assert.All(nodes.Where(n => n.nomer < 19 && !n.ShopB && !n.TreasureB && !n.QuestionB && !n.miniBossB), n => Assert.True(n.EnB));
            // Node types are saved to prefs under "Node" + number + row.
            Assert.Equal("TreasureB", PlayerPrefs.GetString("Node3" + row));
        }
        TravelScr home = GameScene.Home;
        Assert.Same(Node(1, "a").GetComponent<Button>(), home.nextBTN);
        Assert.Same(Node(1, "b").GetComponent<Button>(), home.nextBTN2);
        Assert.Same(Node(1, "c").GetComponent<Button>(), home.nextBTN3);
        Assert.Same(Node(6, "b").GetComponent<Button>(), Node(5, "b").nextBTN);
        Assert.True(Open(home));
        Assert.False(Open(Node(1, "a")));

        home.pressed();
        Assert.Equal(1, GameScene.Helper.roomnum);
        // Entering home puts the player at HomeWinter + (−2, 0.26, 10); rooms below use the same
        // +0.26 height.
        Assert.Equal(GameScene.HomeWinter + new Vector3(-2, 0.26f, 10), me.transform.position);
        Assert.Same(GameScene.Cross, home.thsimg.sprite);
        Assert.False(Open(home));
        Assert.All(new[] { "a", "b", "c" }, r => Assert.True(Open(Node(1, r))));

        TravelScr enemyRoom = GameScene.Nodes.First(n => n.nomer == 1 && n.EnB);
        enemyRoom.pressed();
        Assert.Equal(2, GameScene.Helper.roomnum);
        Assert.Equal(2, TraelHelper.RoomEn.Count);
        // Works back from the player to the room point, which is 3.5 left of and 3.5 in front of
        // the player. Both enemies stand 8 units beyond it in z.
        Vector3 room = me.transform.position + new Vector3(3.5f, -0.26f, -3.5f);
        Assert.All(TraelHelper.RoomEn, e => Assert.Equal(room.z + 8, e.transform.position.z, 3));
        Frames(1);
        Assert.Equal(1, DonDestr.ac51);
        Assert.Same(GameScene.Cross, enemyRoom.thsimg.sprite);
        // Choosing a node closes the other rows' nodes of the same tier. Only the next node in the
        // chosen row opens.
        Assert.All(new[] { "a", "b", "c" }.Where(r => r != enemyRoom.row), r => Assert.False(Open(Node(1, r))));
        Assert.True(Open(Node(2, enemyRoom.row)));
        Assert.False(Open(Node(2, enemyRoom.row == "a" ? "b" : "a")));

        // Shop nodes that are also mini-boss nodes are skipped, because the mini-boss room would
        // load instead.
        TravelScr shop = GameScene.Nodes.First(n => n.ShopB && !n.miniBossB);
        shop.pressed();
        Frames(1);
        Assert.Empty(TraelHelper.RoomEn);
        Assert.True(GameScene.Trader.activeSelf);
        Assert.Equal(GameScene.TradePlace + new Vector3(-2, 0.26f, 10), me.transform.position);

        GameScene.Helper.roomnum = 3;
        TravelScr treasure = Node(9, "a");   // the tier follows the room number, not the node's
        treasure.pressed();
        Frames(1);
        Assert.False(GameScene.Trader.activeSelf);
        sundukScr[] parcels = FindAll<sundukScr>().Where(s => s.pochta).ToArray();
        Assert.Equal(3, parcels.Length);
        // Room number 3 gives three parcels, all tier 1, and exactly one of them holds a weapon.
        Assert.All(parcels, p => Assert.True(p.tier1 && !p.tier2 && !p.tier3));
        Assert.Single(parcels, p => p.weapon);

        foreach (TravelScr question in GameScene.Nodes.Where(n => n.QuestionB && !n.ShopB && !n.miniBossB).Take(3))
        {
            question.pressed();
            Frames(1);
            // Each question node turns on exactly one of the well, the altar and the lottery.
            Assert.Equal(1, new[] { GameScene.Well, GameScene.Altar, GameScene.Lottery }.Count(g => g.activeSelf));
        }

        GameScene.Nodes.First(n => n.miniBossB && n.nomer < 10).pressed();
        Frames(1);
        Assert.False(GameScene.Well.activeSelf || GameScene.Altar.activeSelf || GameScene.Lottery.activeSelf);
        // Assert.Single fails unless exactly one enemy is registered; the mini-boss room below
        // node 10 holds only a Brigadier.
        Assert.Equal("Brigadier(Clone)", Assert.Single(TraelHelper.RoomEn).name);

        PlayerPrefs.SetString("uroven", "");   // never saved: level one, as at the homeland
        Node(19, "c").pressed();
        Frames(1);
        Assert.Equal("Boss1(Clone)", Assert.Single(TraelHelper.RoomEn).name);
        // Node 19 loads the boss for the saved level and puts the player 3.5 in front of the boss
        // place.
        Assert.Equal(GameScene.BossPlace + new Vector3(0, 0.26f, 3.5f), me.transform.position);
    }

    [Fact]
    public void PlacingNearbyStuffSpawnsACigarAtAnUnusedPointOnceTheChanceIsHighEnough()
    {
        MyChar2 me = StartAndEnterHome();
        PsevdoRandom pseudo = me.GetComponent<PsevdoRandom>();
        me.transform.position = GameScene.Room(3) + new Vector3(0, 0.26f, 3);
        Vector3 point = pseudo.cigarsV[3];
        // place is tried up to 4 times until the point stored for room 3 changes.
        for (int i = 0; i < 4 && pseudo.cigarsV[3] == point; i++) pseudo.place();
        // A used point is reset to zero, so the same point can't spawn a second cigar.
        Assert.Equal(Vector3.zero, pseudo.cigarsV[3]);
        Assert.Single(FindAll<RegenPrice>(), r => r.tvcrap && r.transform.position == point);
        // Room 2's point is left untouched at Room(2) + (2, 0.5, 6).
        Assert.Equal(GameScene.Room(2) + new Vector3(2, 0.5f, 6), pseudo.cigarsV[2]);
    }

    [Fact]
    public void TheBirdsOpenTheMapAndTheChargesReopenTheCurrentNodes()
    {
        MyChar2 me = NewRun("Vor", "one");
        Frames(40);
        // During the first 40 frames the map is open for the first choice, and danger is on until
        // a node is chosen.
        Assert.True(TraelHelper.danger);
        Assert.False(TraelHelper.firstchoice);
        Assert.True(GameScene.MapUI.activeSelf);
        GameScene.Home.pressed();
        Frames(1);
        Assert.True(TraelHelper.firstchoice);
        Assert.False(TraelHelper.danger);
        Assert.False(GameScene.MapUI.activeSelf);
        Assert.False(GameScene.Charges.gameObject.activeSelf);
        mapcloser closer = Find<mapcloser>();
        Assert.False(closer.thsmsh.enabled);
        me.transform.position = GameScene.HomeWinter + new Vector3(0, 0.26f, 5);
        Frames(1);
        Assert.True(closer.thsmsh.enabled);
        rotateScr halo = Find<rotateScr>();
        Assert.Equal(me.transform.position, halo.transform.position);
        Assert.NotEqual(Vector3.forward, halo.transform.forward);

        // The row is chosen so that its node 2 is not a mini-boss, which keeps the second room
        // below an ordinary one.
        TravelScr first = GameScene.Nodes.First(n => n.nomer == 1 && n.EnB && !Node(2, n.row).miniBossB);
        first.pressed();
        Frames(1);
        Assert.True(TraelHelper.danger);
        Assert.True(GameScene.Charges.gameObject.activeSelf);
        // Danger clears only once RoomEn is empty; destroying the enemies without clearing the
        // list would leave it set.
        foreach (GameObject e in TraelHelper.RoomEn) Object.Destroy(e);
        TraelHelper.RoomEn.Clear();
        Frames(1);
        Assert.False(TraelHelper.danger);

        me.transform.position = GameScene.DoomBird.transform.position;
        Frames(3);
        Assert.True(WingedDoomScr.nearbird);
        Assert.True(GameScene.MapUI.activeSelf);
        // Touching the doom bird reopens the map, parks the player at (999, −5.74, 999) and opens
        // node 2 in all three rows.
        Assert.Equal(new Vector3(999, -5.74f, 999), me.transform.position);
        Assert.All(new[] { "a", "b", "c" }, r => Assert.True(Open(Node(2, r))));

        TravelScr second = Node(2, first.row);
        second.pressed();
        Frames(1);
        me.transform.position = GameScene.Bird.transform.position;
        Frames(3);
        Assert.True(GameScene.MapUI.activeSelf);
        // After the second room, the ordinary bird closes every node below 3. It crosses node 3 in
        // the other rows and opens it only in the player's row.
        Assert.All(GameScene.Nodes.Where(n => n.nomer < 3), n => Assert.False(Open(n)));
        Assert.All(new[] { "a", "b", "c" }.Where(r => r != first.row), r => Assert.Same(GameScene.Cross, Node(3, r).thsimg.sprite));
        Assert.True(Open(Node(3, first.row)));

        GameScene.Charges.pressed();
        // One charge is spent. The new count is saved to timesPR, shown on the button, and node 3
        // reopens in all rows.
        Assert.Equal(2, GameScene.Charges.times);
        Assert.Equal(2, PlayerPrefs.GetFloat("timesPR"));
        Assert.Equal("2", GameScene.Charges.thstxt.text);
        Assert.All(new[] { "a", "b", "c" }, r => Assert.True(Open(Node(3, r))));
        GameScene.Charges.times = 0;
        Node(3, "a").disbtn();
        GameScene.Charges.pressed();
        // With no charges left, pressing does not reopen a node turned off by disbtn.
        Assert.False(Open(Node(3, "a")));

    }
}
