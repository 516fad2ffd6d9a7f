/*
 * Builds the whole game scene in code from one call to Build and keeps each part in a public
 * static field so a host can reach it. Build runs in order: camera and ground, the player and its
 * screens, skill buttons, slots and pickups, enemy and item prefabs, places, map nodes, perks,
 * dog, shop and end screens. Later steps read objects that earlier steps stored in shared fields
 * such as Canvas, Player, Items, Scrolls and SkillButtons. The helper methods below read those
 * fields too, so they can run only after Build has set them. Build.Fill runs after each part's
 * references are set, so it only blanks what is still empty.
 */
using System.Collections.Generic;
using System.Linq;
using Colorful;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;
using static Build;

/// <summary>
/// Scene 1, the game: the player "Char", the camera, the travel map and its rooms, the prefabs the
/// scripts instantiate, skill slots, perks, the trader, the dog, the shop and upgrade buttons and
/// the game-over, boss and fame screens. The builder keeps what it made in these fields so a host
/// can reach it, as the editor's scene view would.
/// </summary>
public static class GameScene
{
    /// <summary>
    /// Most parts made below point back to this MyChar2 through fields such as st2, so it is set
    /// before any of them.
    /// </summary>
    public static MyChar2 Player;
    public static TraelHelper Helper;
    public static TravelParent2 Map;
    /// <summary>
    /// Every TravelScr made by Node, in creation order: Homeland first, then rows a, b and c with
    /// numbers 1 to 19 each, 58 in all. Map.st2 and Map.travelpoints copy this order.
    /// </summary>
    public static List<TravelScr> Nodes;
    public static TravelScr Home;
    public static GameObject MapUI, Bush, Ground, Dog, Trader, Well, Altar;
    public static GameObject Enemy, Shooter, Shouter, Blinder, MiniBoss, Chest, Parcel, Rouble, HpPickup, Cigar;
    /// <summary>
    /// The 14 button prefabs from MakeSkillButtons. Other code finds them by GameObject name, so
    /// each name must also be a field name on placeHolder.
    /// </summary>
    public static GameObject[] Bosses, Items, Drops, SkillButtons;
    public static GameObject Firearm, Shotgun, Lottery;
    /// <summary>
    /// Six scroll prefabs keyed by skill name. The upgrade buttons and the library read fixed keys,
    /// so a missing key throws KeyNotFoundException.
    /// </summary>
    public static Dictionary<string, GameObject> Scrolls;
    public static MassDamageBtn[] MassDamage;
    /// <summary>
    /// The six RegenPrice prefabs by name. The Rouble, HpPickup and Cigar entries are the same
    /// objects as the fields of those names.
    /// </summary>
    public static Dictionary<string, GameObject> Pickups;
    /// <summary>
    /// Five slots in left-to-right order. Slot i sits at x = -300 + 80 * i, so slot 0 is at -300
    /// and slot 4 at 20.
    /// </summary>
    public static placeHolder[] Slots;
    public static CollectMagic Collector;
    public static PerksParent Perks;
    public static toglebonus[] Flames;
    public static UpgradeBtn[] Upgrades;
    public static LockParent Fame;
    public static WingedDoomScr Bird, DoomBird;
    public static WingedDoomMap Charges;
    public static Transform Canvas, MagicCanvas;
    /// <summary>
    /// The one cross sprite that every map node receives.
    /// </summary>
    public static Sprite Cross;

    // Where the places stand; far apart, so that one room's enemies don't see the next.
    public static readonly Vector3 StartPlace = new Vector3(0, -6, 0), HomeWinter = new Vector3(100, -6, 0),
        TreasurePlace = new Vector3(-40, -6, -245), QuestPlace = new Vector3(300, -6, -200),
        TradePlace = new Vector3(400, -6, -200), BossPlace = new Vector3(500, -6, -200);
    /// <summary>
    /// Enemy rooms stand in a row at z = 200, 40 apart in x. For example, Room(3) is (120, -6,
    /// 200), and rooms 0 to 11 span x from 0 to 440.
    /// </summary>
    public static Vector3 Room(int i) => new Vector3(i * 40, -6, 200);

    /// <summary>
    /// Creates new objects on every call and overwrites all the static fields, so a host calls it
    /// once per scene.
    /// </summary>
    public static void Build()
    {
        // A plain GameObject with only a Transform. It serves as the parent for the UI objects
        // made by T, Panel and most Add calls.
        Canvas = Obj("Canvas").transform;
        // Placed 10 above the origin and turned 90 degrees about x so it looks straight down. The
        // MainCamera tag lets Camera.main find it.
        var cam = Add<Camera>("Main Camera", null, true, new Vector3(0, 10, 0));
        cam.tag = "MainCamera";
        cam.transform.rotation = Quaternion.Euler(90, 0, 0);
        Ground = Obj("Ground", null, true, new Vector3(0, -7, 0));
        // The box is 4000 wide and 0.2 thick around y = -7, so its top face is at -6.9. It lies
        // under every place used here, from the intro at x = -300 to BossPlace at x = 500.
        Ground.AddComponent<BoxCollider>().size = new Vector3(4000, 0.2f, 4000);

        // The player.
        GameObject charGO = Obj("Char", null, true, new Vector3(0, -5.74f, 0));
        // Collider sizes are in local units. The BoxCollider below, sized (0.6, 1, 0.6), therefore
        // becomes 0.6 by 0.6 by 0.006 in the world.
        charGO.transform.localScale = new Vector3(1, 0.6f, 0.01f);
        Player = charGO.AddComponent<MyChar2>();
        Helper = charGO.AddComponent<TraelHelper>();
        var pseudo = charGO.AddComponent<PsevdoRandom>();
        Collector = charGO.AddComponent<CollectMagic>();
        Player.cc = charGO.AddComponent<Rigidbody>();
        charGO.AddComponent<BoxCollider>().size = new Vector3(0.6f, 1, 0.6f);
        Player.thsAnim = charGO.AddComponent<Animator>();
        Player.steps = charGO.AddComponent<AudioSource>();
        Player.thsmesh = charGO.AddComponent<MeshRenderer>();
        Player.fighterS = Asset<Material>("fighter");
        Player.vorS = Asset<Material>("vor");
        Player.strelokS = Asset<Material>("strelok");
        Player.boxerS = Asset<Material>("boxer");
        // Fill skips value types, because a boxed number is never null. Without this line all five
        // modifiers would stay 0.
        Player.atkModif = Player.defModif = Player.spdModif = Player.steModif = Player.damModif = 1;
        // Player and Helper point at each other, and PsevdoRandom points at Player.
        Player.st1 = Helper;
        Helper.st2 = Player;
        pseudo.st2 = Player;

        // The screens the player writes to.
        Text T(string name, Transform parent = null) => Add<Text>(name, parent ?? Canvas);
        // Panels start inactive unless asked otherwise; MapUI is the one panel here made active.
        GameObject Panel(string name, bool active = false) => Obj(name, Canvas, active);
        // A prefab outside the scene rather than a child of Canvas, so each use gets its own copy
        // through Instantiate.
        Player.StatText = Prefab("StatText", g => g.AddComponent<Text>());
        Player.GameText = T("GameText");
        Player.CrapTXT = T("ScoreText");
        Player.RublTXT = T("RoubleText");
        Player.hpimg = Add<Image>("HpBar", Canvas);
        Player.expimg = Add<Image>("ExpBar", Canvas);
        Player.debuffTXT = T("DebuffText");
        Player.hidetxt = T("HideText");
        Player.discrskilz = T("SkillDescription");
        Player.itemfound = Panel("ItemPanel");
        // ClosedItem and OpenedItem are active children of the inactive item panel, so they show
        // whenever the panel does. EquipButton starts hidden inside OpenedItem.
        Player.ClosedItem = Obj("ClosedItem", Player.itemfound.transform);
        Player.OpenedItem = Obj("OpenedItem", Player.itemfound.transform);
        Player.EquipBtn = Obj("EquipButton", Player.OpenedItem.transform, false);
        Player.prevstats = T("PrevStats", Player.itemfound.transform);
        Player.nextstats = T("NextStats", Player.itemfound.transform);
        Player.newitem = Add<Image>("NewItem", Player.itemfound.transform);
        Player.olditem = Add<Image>("OldItem", Player.itemfound.transform);
        Player.pricetosell = T("SellPrice", Player.itemfound.transform);
        Player.statsGB = Panel("StatsPanel");
        Player.quitmen = Panel("QuitMenu");
        Player.gamovGB = Panel("GameOver");
        Player.AslavaTXT = T("GloryText", Player.gamovGB.transform);
        Player.BossBeaten1 = Panel("BossBeaten1");
        Player.BossBeaten2 = Panel("BossBeaten2");
        Player.BossBeaten3 = Panel("BossBeaten3");
        Player.BossBeaten4 = Panel("BossBeaten4");
        Player.shopgb = Panel("Shop");
        Player.good1 = Add<Image>("Good1", Player.shopgb.transform);
        Player.good2 = Add<Image>("Good2", Player.shopgb.transform);
        Player.good3 = Add<Image>("Good3", Player.shopgb.transform);
        Player.shoprubl = T("ShopRoubles", Player.shopgb.transform);
        Player.critTXT = T("CritText");
        Player.newlvlTXT = T("NewLevelText");
        Player.skillpointTXT = T("SkillPoints");
        // Each effect gets its own child object of the camera.
        Player.dameff = Add<FastVignette>("DamageEffect", cam.transform);
        Player.ef1 = Add<ShadowsMidtonesHighlights>("Shadows", cam.transform);
        Player.ef2 = Add<RadialBlur>("RadialBlur", cam.transform);
        Player.ef3 = Add<AnalogTV>("AnalogTV", cam.transform);
        Player.ef5 = Add<Grayscale>("Grayscale", cam.transform);
        Player.ef6 = Add<LoFiPalette>("LoFiPalette", cam.transform);
        Player.ef4 = Add<Light>("Sun");
        // Only the damage vignette, Grayscale and LoFiPalette start disabled. Shadows, RadialBlur
        // and AnalogTV stay enabled.
        foreach (Behaviour b in new Behaviour[] { Player.dameff, Player.ef5, Player.ef6 }) b.enabled = false;
        // Helper gets the same Grayscale component as Player.ef5, not a second one.
        Helper.ef1 = Player.ef5;
        Helper.ef2 = Add<Glitch>("Glitch", cam.transform);
        Helper.ef2.enabled = false;
        // Sets fields rut1 to rut4 on TraelHelper by name. If a name has no matching field,
        // GetField returns null and SetValue throws NullReferenceException.
        for (int i = 1; i <= 4; i++)
        {
            GameObject route = Obj("rut" + i, Canvas, false);
            typeof(TraelHelper).GetField("rut" + i).SetValue(Helper, route);
        }
        // Effect and weapon objects are inactive children of Char, so they follow the player when
        // they are switched on.
        Player.Frenzy = Obj("FrenzyEffect", charGO.transform, false);
        Player.VjbanE = Obj("SweepEffect", charGO.transform, false);
        Player.Yarost = Obj("RageEffect", charGO.transform, false);
        Player.KGBist = Obj("InvisEffect", charGO.transform, false);
        Player.Kamen = Obj("StoneEffect", charGO.transform, false);
        Player.FighterW = Obj("FighterWeapon", charGO.transform, false);
        Player.VorW = Obj("VorWeapon", charGO.transform, false);
        Player.Ko4kaW = Obj("Ko4kaWeapon", charGO.transform, false);
        Player.RangerW = Obj("RangerWeapon", charGO.transform, false);
        // Discr reads Player, so these calls come after Player is set.
        Player.obuvDiscr = Discr("ShoesSlot");
        Player.shtanDiscr = Discr("TrousersSlot");
        Player.weaponDiscr = Discr("WeaponSlot");
        Player.bodyDiscr = Discr("BodySlot");
        Player.hatDiscr = Discr("HatSlot");

        // Magic canvas and the five skill slots.
        MagicCanvas = new GameObject("MagicCanvas", typeof(RectTransform)).transform;
        MagicCanvas.SetParent(Canvas);
        Player.magcanv = (RectTransform)MagicCanvas;
        Collector.magicwindow = Panel("MagicWindow");
        Collector.thsimg = Add<Image>("MagicImage", Collector.magicwindow.transform);
        // Must come before the slot loop and Gun. Both look buttons up by name with First, which
        // throws InvalidOperationException if no button matches.
        SkillButtons = MakeSkillButtons();
        Slots = new placeHolder[5];
        for (int i = 0; i < 5; i++)
        {
            var slot = Add<placeHolder>("Slot" + i, MagicCanvas, true, new Vector3(-300 + 80 * i, -200, 0));
            slot.st2 = Collector;
            slot.thsbtn = slot.gameObject.AddComponent<Image>();
            slot.thsanim = slot.gameObject.AddComponent<Animator>();
            slot.thstxt = T("SlotText" + i, slot.transform);
            slot.magicCanv = Player.magcanv;
            // Fourteen names, one per skill button. Every slot gets references to the same shared
            // button prefabs.
            string[] names = { "mauzer", "berserk", "blink", "charge", "fear", "frenzy", "grenade", "intimidate", "invis", "pistol", "shotgun", "sweep", "stoneskin", "Ak47" };
            foreach (string n in names)
                typeof(placeHolder).GetField(n).SetValue(slot, SkillButtons.First(b => b.name == n));
            // Runs after the button fields are set, so only the fields still empty get blanks.
            Fill(slot);
            Slots[i] = slot;
        }
        // The five slot GameObjects, in the same order as Slots.
        Collector.slots = Slots.Select(s => s.gameObject).ToArray();
        Player.slot1P = Slots[0];
        // slot1P and slot1 both refer to the first slot.
        Player.slot1 = Slots[0].transform;
        Player.SR = Obj("ShootRadius", charGO.transform).transform;
        // Firearm pickups: the gun's button, shown with its range, damage and capacity; the slot's
        // number is the pickup's plus 2.
        GameObject Gun(string name, float number, float price) => Prefab(name + "Pickup", g =>
        {
            g.AddComponent<BoxCollider>().size = new Vector3(0.6f, 2, 0.6f);
            g.AddComponent<Rigidbody>().useGravity = true;   // falls from where the goods spawn it
            var m = g.AddComponent<magcollect>();
            BowBtn gun = SkillButtons.First(b => b.name == name).GetComponent<BowBtn>();
            m.firearm = true; m.number = number; m.Range = gun.shotDist; m.Dam = gun.WeaponDamage; m.emk = gun.emk; m.price = price;
            m.btnToinst = gun.gameObject;
            m.thsimg = Asset<Sprite>(name);
            Fill(m, g.transform);
        });
        // Ak47 gets number 13 and price 12; shotgun gets number 9 and price 10.
        Firearm = Gun("Ak47", 13, 12);
        Shotgun = Gun("shotgun", 9, 10);
        // Scroll pickups, one per skill, with the number placeHolder restores it by.
        Scrolls = new Dictionary<string, GameObject>();
        // Each tuple is a skill name and its number. Every name must match a skill button name, or
        // the First call inside throws.
        foreach (var (skill, number) in new[] { ("berserk", 2), ("charge", 4), ("fear", 5), ("grenade", 7), ("intimidate", 8), ("stoneskin", 13) })
            Scrolls[skill] = Prefab(skill + "Scroll", g =>
            {
                g.tag = "magic";
                var m = g.AddComponent<magcollect>();
                m.number = number;
                // Points at the skill button prefab itself, not at a copy.
                m.btnToinst = SkillButtons.First(b => b.name == skill);
                m.thsspr = Asset<Sprite>(skill + "Icon");
                Fill(m, g.transform);
            });

        // Prefabs the scripts instantiate.
        Rouble = Pickup("Rouble", r => { r.rubl = true; r.price = 20; });
        HpPickup = Pickup("HpPickup", r => { r.hpup = true; r.price = 5; });
        Cigar = Pickup("Cigar", r => { r.tvcrap = true; r.price = 3; });
        // Three entries reuse the prefabs just made. The Atk, Def and Dam pickups exist only in
        // this dictionary.
        Pickups = new Dictionary<string, GameObject>
        {
            ["Rouble"] = Rouble, ["HpPickup"] = HpPickup, ["Cigar"] = Cigar,
            ["AtkPickup"] = Pickup("AtkPickup", r => { r.atkup = true; r.price = 1; }),
            ["DefPickup"] = Pickup("DefPickup", r => { r.defup = true; r.price = 1; }),
            ["DamPickup"] = Pickup("DamPickup", r => { r.damup = true; r.price = 1; }),
        };
        // Items and Drops share these two setups, so a locked drop has the same stats as its shop
        // item.
        System.Action<itemscr> cap = i => { i.atk = 2; i.def = 1; i.price = 10; }, shovel = i => { i.atk = 3; i.dam = 2; i.price = 20; };
        // Later code reads this array by index: Parcel, Well, Altar, Trader (the first four) and
        // OmskStuff. Reordering it changes what they hold. Index 4, the Badge, is number 30 with
        // perk 16.
        Items = new[]
        {
            Item("Cap", "Headwear", 4, cap),
            Item("Shirt", "Body", 3, i => { i.def = 3; i.maxhp = 5; i.price = 15; }),
            Item("Shovel", "Weapon", 2, shovel),
            Item("Boots", "Obuv", 5, i => { i.speed = 1; i.price = 8; }),
            Item("Badge", "Jewelry", 30, i => { i.perkNomer = 16; i.price = 50; }),
        };
        // What enemies drop comes locked, to be unlocked for score.
        Drops = new[]
        {
            Item("Cap", "Headwear", 4, i => { cap(i); i.opened = 0; i.unlockPrice = 5; }),
            Item("Shovel", "Weapon", 2, i => { shovel(i); i.opened = 0; i.unlockPrice = 10; }),
        };
        // A shooting enemy has shooterDistance 3 and an EnShoot, plus its own bullet prefab. The
        // bullet has speed 0.2, and kind sets one flag on it.
        GameObject ShooterPrefab(string name, System.Action<EnBulletScr> kind) => EnemyPrefab(name, e =>
        {
            e.shooterDistance = 3;
            var shoot = e.gameObject.AddComponent<EnShoot>();
            shoot.st2 = e;
            shoot.bullet = Prefab(name + "Bullet", g =>
            {
                var b = g.AddComponent<EnBulletScr>();
                b.speed = 0.2f;
                kind(b);
                Fill(b, g.transform);
            });
            // Blanks go under the enemy prefab, so every copy of the enemy carries them.
            Fill(shoot, e.transform);
        });
        Enemy = EnemyPrefab("Drunkard", e => { });
        Shooter = ShooterPrefab("Hunter", b => b.bullet = true);
        Shouter = ShooterPrefab("Shouter", b => b.intimidate = true);
        Blinder = ShooterPrefab("Blinder", b => b.slepovuha = true);
        // set runs after EnemyPrefab's defaults, so 30 replaces the base 10 for both maxhp and hp.
        MiniBoss = EnemyPrefab("Brigadier", e => { e.miniboss = true; e.maxhp = e.hp = 30; });
        // Range(1, 4) yields 1 to 4, giving Boss1 to Boss4 with bossFL equal to n and 40 hp.
        Bosses = Enumerable.Range(1, 4).Select(n => EnemyPrefab("Boss" + n, e => { e.boss = true; e.bossFL = n; e.maxhp = e.hp = 40; })).ToArray();
        Chest = Prefab("Sunduk", g =>
        {
            g.tag = "Sunduk";
            g.AddComponent<BoxCollider>().size = new Vector3(0.6f, 1, 0.6f);
            var s = g.AddComponent<sundukScr>();
            // Rouble and HpPickup must exist before this point; kolvo is 3.
            s.prizes = new[] { Rouble, HpPickup };
            s.kolvo = 3;
            Fill(s, g.transform);
        });
        Parcel = Prefab("Parcel", g =>
        {
            g.AddComponent<BoxCollider>().size = new Vector3(0.6f, 1, 0.6f);
            var s = g.AddComponent<sundukScr>();
            s.pochta = true;
            // The three item lists share one array, and so do the three weapon lists, so a change
            // to one shows in all.
            s.items1 = s.items2 = s.items3 = new[] { Items[0], Items[1], Items[3] };
            s.weapons1 = s.weapons2 = s.weapons3 = new[] { Items[2] };
            // 33 entries, each the Badge prefab.
            s.itemsU = Enumerable.Repeat(Items[4], 33).ToArray();
            Fill(s, g.transform);
        });
        pseudo.sunduk = Chest;
        pseudo.cigar = Cigar;
        // One cigar and one chest per room, 12 of each. Room 1, for example, gets a cigar at (42,
        // -5.5, 206) and a chest at (38, -5.75, 206). The PsevdoRandom lists must already exist,
        // since Add is called on them.
        for (int i = 0; i < 12; i++)
        {
            pseudo.cigars.Add(Cigar);
            pseudo.cigarsV.Add(Room(i) + new Vector3(2, 0.5f, 6));
            pseudo.sunduki.Add(Chest);
            pseudo.sunduksV.Add(Room(i) + new Vector3(-2, 0.25f, 6));
        }

        // Places: start, homes, enemy rooms, treasure, question, trade and boss places.
        Bush = Obj("Kust", null, true, new Vector3(3, -5.74f, 2.7f));
        // Tagged kust; it stands at player height, just beside the start.
        Bush.tag = "kust";
        // Four homes 30 apart in x from HomeWinter: x = 100, 130, 160 and 190.
        GameObject[] homes = { Obj("HomeWinter", null, true, HomeWinter), Obj("HomeSummer", null, true, HomeWinter + new Vector3(30, 0, 0)),
            Obj("HomeOffSeason", null, true, HomeWinter + new Vector3(60, 0, 0)), Obj("HomeFrozen", null, true, HomeWinter + new Vector3(90, 0, 0)) };
        GameObject[] rooms = Enumerable.Range(0, 12).Select(i =>
        {
            var holder = Add<EnemyHolder>("SeloRoom" + i, null, true, Room(i));
            // Three spawn places per room at x offsets -1, 1 and 3, and 8 further in z. Room 0
            // gets (-1, -6, 208), (1, -6, 208) and (3, -6, 208).
            holder.enemsplace = Enumerable.Range(0, 3).Select(k => Obj("Place" + k, holder.transform, true, Room(i) + new Vector3(-1 + 2 * k, 0, 8)).transform).ToArray();
            return holder.gameObject;
        }).ToArray();
        GameObject treasure = Obj("EmptyTreas", null, true, TreasurePlace), quest = Obj("EmptyQuest", null, true, QuestPlace),
            trade = Obj("EmptyTrade", null, true, TradePlace), bossPlace = Obj("EmptyBoss", null, true, BossPlace);
        // Starts inactive as a child of the treasure place.
        GameObject treasInterior = Obj("TreasInterior", treasure.transform, false);
        // Well, Altar and Trader are made inactive. Well stands at (300, -5.74, -187), Altar 3 to
        // its right.
        Well = MakeWell(QuestPlace + new Vector3(0, 0.26f, 13));
        Altar = MakeAltar(QuestPlace + new Vector3(3, 0.26f, 13));
        Trader = MakeTrader(TradePlace + new Vector3(0, 0.26f, 13));
        Lottery = Obj("Library", null, false, QuestPlace + new Vector3(-3, 0, 13));
        var books = Add<BookLottery>("BookLottery", Lottery.transform);
        // Instantiate copies three scroll prefabs into the scene, 1 apart: offsets -1, 0 and 1 for
        // k = 0, 1 and 2. Each copy is then moved under BookLottery.
        books.books = new[] { "charge", "fear", "stoneskin" }.Select((skill, k) =>
        {
            GameObject book = Object.Instantiate(Scrolls[skill], Lottery.transform.position + new Vector3(-1 + k, 0.26f, 0), Quaternion.identity);
            book.transform.SetParent(books.transform);
            return book;
        }).ToArray();

        // The travel map: a homeland node, rows a, b and c of nodes 1 to 18 and a boss node 19.
        MapUI = Panel("MapUI", true);
        Player.MapUI = MapUI;
        // Two map parents share the same st1 here and the same node array later.
        Map = Add<TravelParent2>("TravelParent2");
        var parent1 = Add<TravelParent>("TravelParent");
        Map.st1 = parent1.st1 = Helper;
        // Three separate lists, each holding 1 to 18; node 19 of each row is the boss node.
        Map.randomlistA = Enumerable.Range(1, 18).ToList();
        Map.randomlistB = Enumerable.Range(1, 18).ToList();
        Map.randomlistC = Enumerable.Range(1, 18).ToList();
        Cross = Asset<Sprite>("cross");
        Sprite enem = Asset<Sprite>("enem"), boss = Asset<Sprite>("boss"), minboss = Asset<Sprite>("minboss"), shop = Asset<Sprite>("Shop"),
            question = Asset<Sprite>("Question"), chest = Asset<Sprite>("chest"), crystal = Asset<Sprite>("crystal");
        Nodes = new List<TravelScr>();
        // Sets every reference first and calls Fill last, so only the unnamed rest gets blanks.
        // Each node is added to Nodes in the order it is made.
        TravelScr Node(string name, string row, int nomer)
        {
            var n = Add<TravelScr>(name, MapUI.transform);
            n.thsimg = n.gameObject.AddComponent<Image>();
            // The button starts non-interactable and the animator disabled.
            n.gameObject.AddComponent<Button>().interactable = false;
            n.gameObject.AddComponent<Animator>().enabled = false;
            n.row = row; n.nomer = nomer; n.way = "main";
            n.st1 = Helper; n.st2 = Player; n.st3 = Map; n.st9 = pseudo;
            n.Player = charGO; n.MapUI = MapUI; n.itembox = Parcel;
            // Four kinds of enemy; NumberOfEnemies is 2.
            n.EnemToAdd = new[] { Enemy, Shooter, Shouter, Blinder };
            n.MiniBossesToAdd1 = n.MiniBossesToAdd2 = new[] { MiniBoss };
            n.BossesToAdd = Bosses;
            n.NumberOfEnemies = 2;
            n.Selo = true;
            n.SeloRoom = rooms;
            n.HomeWinter = homes[0]; n.HomeSummer = homes[1]; n.HomeOffSeas = homes[2]; n.HomeFrozen = homes[3];
            n.EmptyTreas = treasure; n.EmptyQuest = quest; n.EmptyTrade = trade; n.EmptyBoss = bossPlace;
            n.TreasInterior = treasInterior;
            n.QuestionToAdd = new[] { Well, Altar, Lottery };
            n.TraderToAdd = new[] { Trader };
            n.enem = enem; n.boss = boss; n.minboss = minboss; n.Shop = shop; n.Question = question; n.chest = chest; n.cross = Cross; n.crystal = crystal;
            Fill(n);
            Nodes.Add(n);
            return n;
        }
        // Row "" and number 0 mark it apart from the 57 row nodes.
        Home = Node("Homeland", "", 0);
        Home.homeland = true;
        foreach (string row in new[] { "a", "b", "c" })
            for (int nomer = 1; nomer <= 19; nomer++)
                Node("Node" + nomer, row, nomer).BossB = nomer == 19;
        // Both map parents hold the very same array.
        Map.st2 = parent1.st2 = Nodes.ToArray();
        Map.travelpoints = Nodes.Select(n => n.gameObject).ToArray();

        Bird = Add<WingedDoomScr>("WingedDoom");
        DoomBird = Add<WingedDoomScr>("WingedDoomDark");
        DoomBird.doom = true;
        // Only the dark bird sets doom and offset 3; both birds share Helper and Map.
        DoomBird.offset = 3;
        foreach (WingedDoomScr b in new[] { Bird, DoomBird }) { b.st1 = Helper; b.st3 = Map; }
        // Made inactive under Canvas with three charges. Helper holds its GameObject, not the
        // component.
        Charges = Add<WingedDoomMap>("WingedDoomMap", Canvas, false);
        Charges.st1 = Helper; Charges.st3 = Map; Charges.times = 3;
        Charges.thstxt = Charges.gameObject.AddComponent<Text>();
        Helper.WingedDoomMap = Charges.gameObject;
        // A child of the winter home, 20 further in z at (100, -6, 220).
        var closer = Add<mapcloser>("MapCloser", homes[0].transform, true, HomeWinter + new Vector3(0, 0, 20));
        closer.thsmsh = closer.gameObject.AddComponent<MeshRenderer>();
        Add<rotateScr>("Halo").plr = charGO;

        // Perks: five slots on the bar and one flame per perk at the homeland.
        Perks = Add<PerksParent>("Perks", Canvas);
        // 26 inactive perk slots. A flame's nomer indexes this array, so the flames below use
        // slots 1 to 6.
        Perks.perkSlots = Enumerable.Range(0, 26).Select(i => Obj("Perk" + i, Perks.transform, false)).ToArray();
        Player.st11 = Perks;
        Text alex = T("PerkText");
        // Flames stand 2 apart: k = 0 at x 94 up to k = 5 at x 104, at z 15 from HomeWinter. All
        // start inactive.
        toglebonus Flame(string perkname, int nomer, int k, System.Action<toglebonus> set)
        {
            var t = Add<toglebonus>("Flame_" + perkname, null, false, HomeWinter + new Vector3(-6 + 2 * k, 0.26f, 15));
            t.st1 = Perks; t.st2 = Player; t.player = charGO; t.Flame = t.gameObject; t.alexDisc = alex;
            t.perkname = perkname; t.nomer = nomer; t.perktoActivate = Perks.perkSlots[nomer];
            t.discr = "Perk " + perkname;
            set(t);
            Fill(t);
            return t;
        }
        Flames = new[]
        {
            Flame("egorka", 1, 0, t => t.atk = 2),
            Flame("drunk", 2, 1, t => t.dam = 1.5f),
            Flame("runner", 3, 2, t => t.speed = 2),
            Flame("divnmir", 4, 3, t => { t.DIVMIR = 1; t.divmir = true; }),
            Flame("kulaki", 5, 4, t => t.KULAKI = 1),
            Flame("noir", 6, 5, t => t.NOIR = 1),
        };
        // All four class fields share one array of the six flame objects.
        var flames = Add<FlameScr>("Flames", homes[0].transform);
        flames.fighter = flames.vor = flames.ko4ka = flames.strelok = Flames.Select(f => f.gameObject).ToArray();

        // The dog, the upgrade and shop buttons, the fame bar and the other screens.
        Dog = MakeDog(charGO);
        Player.HaskiDog = Dog;
        // Six upgrade buttons under the stats panel, all with the same limits, needs and step
        // values. The Scrolls entries they read must already exist.
        Upgrades = new[] { "Attack", "Defence", "Dam", "Regen", "Speed", "DogConnect" }.Select(n =>
        {
            var u = Add<UpgradeBtn>(n, Player.statsGB.transform);
            u.st2 = Player; u.player = charGO; u.limitF = 4;
            u.need1 = 1; u.need2 = 1; u.need3 = 2; u.need4 = 2;
            u.paramUp1 = 1; u.paramUp2 = 2; u.paramUp3 = 3; u.paramUp4 = 4;
            u.thsbtn = u.gameObject.AddComponent<Button>();
            u.points = T(n + "Points", u.transform);
            u.discrE = n + " upgrade"; u.discrS = n + " улучшение";
            u.chargeGB = Scrolls["charge"]; u.unijGB = Scrolls["intimidate"]; u.berserkGB = Scrolls["berserk"];
            u.fearGB = Scrolls["fear"]; u.stoneSkinGB = Scrolls["stoneskin"]; u.FlashBombGB = Scrolls["grenade"];
            // Fill returns the same component, so this lambda can return it directly.
            return Fill(u);
        }).ToArray();
        var atkPlus = Add<AtkPlus>("AtkPlus", Player.shopgb.transform);
        atkPlus.thsbtn = atkPlus.gameObject.AddComponent<Button>();
        atkPlus.price = 20; atkPlus.atkP = 1; atkPlus.hpP = 5;
        // A second AtkPlus, with kapitalist set, rubliP of -10 and no price set.
        var atkForRoubles = Add<AtkPlus>("AtkPlusRoubles", Player.shopgb.transform);
        atkForRoubles.thsbtn = atkForRoubles.gameObject.AddComponent<Button>();
        atkForRoubles.kapitalist = true; atkForRoubles.rubliP = -10; atkForRoubles.atkP = 1;
        // Each tuple names a bool field on MassDamageBtn and a price. Reflection sets that one
        // field to true.
        MassDamage = new[] { ("anarchy", 5), ("democracy", 3), ("fear", 3), ("pacifism", 2) }.Select(mode =>
        {
            var m = Add<MassDamageBtn>("MassDamage_" + mode.Item1, Canvas);
            m.gameObject.AddComponent<Button>();
            typeof(MassDamageBtn).GetField(mode.Item1).SetValue(m, true);
            m.price = mode.Item2;
            return m;
        }).ToArray();
        var perksPlus = Add<PerksPlus>("PerksPlus", Player.shopgb.transform);
        perksPlus.thsbtn = perksPlus.gameObject.AddComponent<Button>();
        Fame = Add<LockParent>("FameBar", Canvas);
        Fame.st2 = Player;
        Fame.deadfill = Add<Image>("FameFill", Fame.transform);
        // Nineteen reward images, each with its own disabled Animator.
        Fame.tvs = Enumerable.Range(0, 19).Select(i =>
        {
            var img = Add<Image>("Reward" + i, Fame.transform);
            img.gameObject.AddComponent<Animator>().enabled = false;
            return img;
        }).ToArray();
        var gameOverIcon = Add<GamOvDiscr>("GameOverIcon", Player.gamovGB.transform);
        gameOverIcon.st2 = Player;
        gameOverIcon.discrE = "You died"; gameOverIcon.discrS = "Ты умер";
        Fill(gameOverIcon);
        var perkIcon = Add<perkDiscr>("PerkIcon", Perks.transform);
        perkIcon.discrE = "Perk"; perkIcon.discrS = "Перк";
        var retryIcon = Add<discrRetr>("RetryIcon", Player.gamovGB.transform);
        retryIcon.discrS = "Ещё раз";
        var trait = Add<TraitScr>("Traits", Canvas);
        trait.traitSTF = Obj("TraitPanel", trait.transform);
        Fill(trait);
        GameObject theEnd = Obj("TheEnd", Canvas, false);
        // Two choices a few units apart in x, at z -230. yes and no are always opposites.
        foreach (bool yes in new[] { true, false })
        {
            var choice = Add<PopravkiChoice>(yes ? "ChoiceYes" : "ChoiceNo", null, true, new Vector3(yes ? -124 : -128, -5.74f, -230));
            choice.yes = yes; choice.no = !yes;
            choice.TheEnd = theEnd;
        }
        // Sells tier 1 items 0 and 1, the cap and shirt, near the winter home.
        var omsk = Add<OmskStuff>("OmskStuff", null, true, HomeWinter + new Vector3(6, 0.26f, 15));
        omsk.st2 = Player; omsk.tier1 = true; omsk.items1 = new[] { Items[0], Items[1] };
        omsk.OmskBird = Obj("OmskBird", omsk.transform);
        Fill(omsk);
        // Second OmskStuff with weapon set, holding the two firearm pickups instead of items.
        var guns = Add<OmskStuff>("OmskWeapons", null, true, HomeWinter + new Vector3(-10, 0.26f, 15));
        guns.st2 = Player; guns.weapon = guns.tier1 = true; guns.weapons1 = new[] { Firearm, Shotgun };
        guns.OmskBird = Obj("OmskBird", guns.transform);
        Fill(guns);
        var deco = Add<randomscale>("Grass", null, true, HomeWinter + new Vector3(0, 0, 25));
        // The scale bounds are 0.1 and 0.5.
        deco.miv = 0.1f; deco.mav = 0.5f;
        var sound = Add<randomSound>("Birds", null, true, HomeWinter + new Vector3(0, 0, 25));
        sound.thssurc = sound.gameObject.AddComponent<AudioSource>();
        sound.audis = new[] { Asset<AudioClip>("bird1"), Asset<AudioClip>("bird2") };
        Add<destroyme>("Smoke", null, true, HomeWinter + new Vector3(0, 0, 26)).destrtime = 5;
        // Must follow the player setup, because it copies Player's materials.
        MakeIntroWalker();

        // These four got most of their references in the steps above, so Fill runs here last and
        // blanks only what is still empty.
        Fill(Player);
        Fill(Helper);
        Fill(Collector);
        Fill(Map);
    }

    /// <summary>
    /// An InventoryDiscr under Canvas, with its own Text child, pointing at Player.
    /// </summary>
    static InventoryDiscr Discr(string name)
    {
        var d = Add<InventoryDiscr>(name, Canvas);
        d.st2 = Player;
        d.discrinv = Add<Text>(name + "Text", d.transform);
        return d;
    }

    /// <summary>
    /// Each pickup is tagged regen and gets a kinematic Rigidbody; set then chooses its kind and
    /// price.
    /// </summary>
    static GameObject Pickup(string name, System.Action<RegenPrice> set) => Prefab(name, g =>
    {
        g.tag = "regen";
        g.AddComponent<Rigidbody>().isKinematic = true;   // a chest's push moves it only where the engine has gravity
        var r = g.AddComponent<RegenPrice>();
        set(r);
        Fill(r, g.transform);
    });

    /// <summary>
    /// Tagged item. The sprite is a named blank, and thsimg refers to that same sprite. Defaults
    /// are set before set runs, so set can override them.
    /// </summary>
    static GameObject Item(string name, string type, int number, System.Action<itemscr> set) => Prefab(name, g =>
    {
        g.tag = "item";
        g.AddComponent<SpriteRenderer>().sprite = Asset<Sprite>(name);
        var i = g.AddComponent<itemscr>();
        i.type = type; i.number = number; i.opened = 1;
        i.thsimg = g.GetComponent<SpriteRenderer>().sprite;
        i.priceTXT = Add<Text>("Price", g.transform);
        i.stop = Obj("Lock", g.transform);
        i.DiscrE = name; i.DiscrR = name;
        set(i);
        Fill(i, g.transform);
    });

    /// <summary>
    /// Every enemy shares these base stats, the HpPickup and Rouble drops, and the locked Drops
    /// array. set runs after the defaults so it can change them.
    /// </summary>
    static GameObject EnemyPrefab(string name, System.Action<enscr> set) => Prefab(name, g =>
    {
        g.tag = "enemy";
        var e = g.AddComponent<enscr>();
        e.thsrgd = g.AddComponent<Rigidbody>();
        g.AddComponent<BoxCollider>().size = new Vector3(0.6f, 1, 0.6f);
        e.cc = g.AddComponent<NavMeshAgent>();
        g.AddComponent<LineRenderer>();
        e.thsanim = g.AddComponent<Animator>();
        e.hpimg = Add<Image>("Hp", g.transform);
        e.Attent = Add<Image>("Attention", g.transform);
        e.atk = 10; e.def = 8; e.dam = 2; e.maxhp = e.hp = 10; e.speed = 2; e.price = 10; e.stfchance = 10;
        e.stunTimer = 2;   // how long a stun holds where its source sets no time, as the bullet's
        e.regenGB = HpPickup;
        e.rublprefab = Rouble;
        e.stf = Drops;
        e.DeathSound = new[] { Obj("DeathSound", g.transform, false) };
        e.alarmS = Asset<Sprite>("alarm"); e.emptyS = Asset<Sprite>("empty");
        set(e);
        Fill(e, g.transform);
    });

    /// <summary>
    /// The three bullet prefabs come first, because the skill setups below refer to them.
    /// </summary>
    static GameObject[] MakeSkillButtons()
    {
        GameObject bullet = Prefab("Bullet", g => { var b = g.AddComponent<BulletScr>(); b.speed = 0.5f; Fill(b, g.transform); });
        GameObject flash = Prefab("FlashBullet", g => { var b = g.AddComponent<BulletScr>(); b.speed = 0.5f; b.slepovuha = true; Fill(b, g.transform); });
        GameObject shell = Prefab("Shell", g => { var b = g.AddComponent<BulletScr>(); b.speed = 0.3f; b.damage = 50; Fill(b, g.transform); });
        // Each skill prefab gets a Button, an Image and the skill component T.
        GameObject Skill<T>(string name, System.Action<T> set) where T : MonoBehaviour => Prefab(name, g =>
        {
            g.AddComponent<Button>();
            g.AddComponent<Image>();
            T s = g.AddComponent<T>();
            // Every public Button field gets the object's own Button. Only a field named thsimag
            // gets its Image.
            foreach (var f in typeof(T).GetFields())
            {
                if (f.FieldType == typeof(Button)) f.SetValue(s, g.GetComponent<Button>());
                if (f.FieldType == typeof(Image) && f.Name == "thsimag") f.SetValue(s, g.GetComponent<Image>());
            }
            set(s);
            Fill(s, g.transform);
        });
        // Shared gun setup: bullet, range 6, cooldown 10, damage 20, emk 0.25, lifetime 3 and
        // babahtime 0.5.
        System.Action<BowBtn> gun = b => { b.bullet = bullet; b.shotDist = 6; b.coold = 10; b.WeaponDamage = 20; b.emk = 0.25f; b.lifetime = 3; b.babahtime = 0.5f; };
        // Lookups go by name, not position. Skill("mauzer", gun) takes T as BowBtn from the type
        // of gun. The shotgun runs gun and then swaps in FlashBullet.
        return new[]
        {
            Skill("mauzer", gun), Skill("pistol", gun), Skill<BowBtn>("shotgun", b => { gun(b); b.bullet = flash; }),
            Skill<BowBtn>("Ak47", b => { gun(b); b.shotDist = 7; b.WeaponDamage = 25; b.emk = 0.2f; }),
            Skill<BerserkBtn>("berserk", b => b.price = 30),
            Skill<BlinkBtn>("blink", b => b.price = 10),
            Skill<ChargeBtn>("charge", b => { }),
            Skill<FearBtn>("fear", b => { }),
            Skill<FrenzyBtn>("frenzy", b => b.price = 20),
            Skill<grenadeScr>("grenade", b => { b.price = 10; b.bullet = shell; }),
            Skill<IntimidateBtn>("intimidate", b => b.price = 5),
            Skill<InvisBtn>("invis", b => b.price = 20),
            Skill<SweepBtn>("sweep", b => { b.price = 10; }),
            Skill<StoneSkin>("stoneskin", b => b.price = 30),
        };
    }

    static GameObject MakeWell(Vector3 at)
    {
        // Inactive until a node places it; its prizes are the cap and shirt.
        var w = Add<wellScr>("Well", null, false, at);
        w.gameObject.AddComponent<BoxCollider>().size = new Vector3(0.6f, 1, 0.6f);
        w.st2 = Player;
        w.prizes = new[] { Items[0], Items[1] };
        Fill(w);
        return w.gameObject;
    }

    static GameObject MakeAltar(Vector3 at)
    {
        var a = Add<SacrificeScr>("Altar", null, false, at);
        a.st2 = Player;
        a.bloodIMG = Add<Image>("Blood", a.transform);
        // All four prize lists share one array of the cap and boots.
        a.prizes1 = a.prizes2 = a.prizes3 = a.prizes4 = new[] { Items[0], Items[3] };
        Fill(a, a.transform);
        return a.gameObject;
    }

    static GameObject MakeTrader(Vector3 at)
    {
        var t = Add<TraderScr>("Trader", null, false, at);
        t.st2 = Player;
        t.cc = t.gameObject.AddComponent<NavMeshAgent>();
        // The first four items. imgarr reads each one's SpriteRenderer sprite, so images line up
        // with goodsarr. The price array is separate from the items' own prices.
        t.goodsarr = Items.Take(4).ToArray();
        t.imgarr = t.goodsarr.Select(g => g.GetComponent<SpriteRenderer>().sprite).ToArray();
        t.price = new float[] { 10, 20, 30, 40 };
        t.itemdiscrE = t.goodsarr.Select(g => g.name).ToArray();
        t.itemdiscr = t.goodsarr.Select(g => g.name).ToArray();
        // Sets six Text fields by name, each under the shop panel.
        foreach (string n in new[] { "priceTXT1", "priceTXT2", "priceTXT3", "discrTXT1", "discrTXT2", "discrTXT3" })
            typeof(TraderScr).GetField(n).SetValue(t, Add<Text>(n, Player.shopgb.transform));
        Fill(t);
        return t.gameObject;
    }

    static GameObject MakeDog(GameObject owner)
    {
        // Placed relative to the owner's current position, so the owner must be positioned first.
        var d = Add<DogScr>("HaskiDog", null, false, owner.transform.position + new Vector3(1, 0, 1));
        d.cc = d.gameObject.AddComponent<NavMeshAgent>();
        d.player = owner; d.st2 = Player;
        d.hpimg = Add<Image>("DogHp", d.transform);
        d.atk = 5; d.def = 3; d.playerDistance = 1;
        Fill(d);
        return d.gameObject;
    }

    static void MakeIntroWalker()
    {
        // The Lenin object stands 5 ahead in z of the walker at x = -300 and is the walker's
        // target.
        var great = Add<greatscr>("Lenin", null, true, new Vector3(-300, -6, 5));
        great.message = new[] { "Hello, comrade.", "Again you?", "Go away." };
        var m = Add<moves>("Walker", null, true, new Vector3(-300, -5.74f, 0));
        m.cc = m.gameObject.AddComponent<Rigidbody>();
        m.thsAnim = m.gameObject.AddComponent<Animator>();
        m.steps = m.gameObject.AddComponent<AudioSource>();
        m.thsmesh = m.gameObject.AddComponent<MeshRenderer>();
        m.target = great.transform;
        m.messtext = Add<Text>("Message", Canvas);
        // Shares Player's material assets rather than making new ones.
        m.vorS = Player.vorS; m.boxerS = Player.boxerS; m.fighterS = Player.fighterS;
        Fill(m);
    }
}
