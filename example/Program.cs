using System;
using System.IO;
using System.Linq;
using UnityEngine;

/// <summary>
/// The host's part, as the engine would play it: registers the two scenes, loads the menu and
/// runs a short session through the frame loop, printing what the game did. An optional argument
/// names a prefs file, so a second start continues the saved run.
/// </summary>
public static class Program
{
    public static void Register()
    {
        Engine.RegisterScene(0, MenuScene.Build);
        Engine.RegisterScene(1, GameScene.Build);
    }

    static void Frames(int n) { for (int i = 0; i < n && !Engine.HasQuit; i++) Engine.Frame(); }

    /// <summary>Holds the stick toward target, a frame at a time, until done or the frames run out.</summary>
    static void Walk(Func<Vector3> target, Func<bool> done, int frames, Action each = null)
    {
        for (int i = 0; i < frames && !done(); i++)
        {
            Vector3 d = target() - GameScene.Player.transform.position;
            Input.SetAxis("Horizontal", Math.Clamp(d.x * 4, -1f, 1f));
            Input.SetAxis("Vertical", Math.Clamp(d.z * 4, -1f, 1f));
            Engine.Frame();
            each?.Invoke();
        }
        Input.SetAxis("Horizontal", 0);
        Input.SetAxis("Vertical", 0);
    }

    public static int Main(string[] args)
    {
        if (args.Length > 0) PlayerPrefs.UseFile(args[0]);
        Register();
        Engine.LoadScene(0);
        Frames(2);
        var menu = (menuscr)UnityEngine.Object.FindObjectsOfType(typeof(menuscr))[0];
        Console.WriteLine($"Menu: language {PlayerPrefs.GetString("lang")}, continue panel {(menu.vilazk.activeSelf ? "shown" : "hidden")}");
        if (menu.vilazk.activeSelf)
            Console.WriteLine($"Saved run: {menu.charClass.text}, {menu.charLvl.text}");

        menu.Chars();
        if (PlayerPrefs.GetInt("new") == 0)
        {
            menu.Ko4ka();
            menu.ur1();
            Console.WriteLine($"New run: class {PlayerPrefs.GetString("class")}, level {PlayerPrefs.GetString("uroven")}");
            menu.StartM();
        }
        Frames(2);
        MyChar2 me = GameScene.Player;
        Console.WriteLine($"Scene {Engine.ActiveScene}: {PlayerPrefs.GetString("class")} with atk {me.atk}, def {me.def}, dam {me.dam}, hp {me.hp}/{me.maxhp}, speed {me.speed}, room {GameScene.Helper.roomnum}, score {TraelHelper.score}");
        Frames(40);

        // Press the nodes that are open now until an enemy room comes up.
        for (int step = 0; step < 6 && TraelHelper.RoomEn.Count == 0; step++)
        {
            TravelScr node = GameScene.Nodes.FirstOrDefault(n => n.GetComponent<UnityEngine.UI.Button>().interactable && (n.EnB || n.homeland));
            node ??= GameScene.Nodes.FirstOrDefault(n => n.GetComponent<UnityEngine.UI.Button>().interactable);
            if (node == null) break;
            node.pressed();
            string kind = node.homeland ? "homeland" : node.EnB ? "enemy room" : node.ShopB ? "shop" : node.TreasureB ? "treasure" : node.QuestionB ? "question" : node.miniBossB ? "mini-boss" : "node";
            Console.WriteLine($"Pressed {node.name}{node.row} ({kind}): room {GameScene.Helper.roomnum}, {TraelHelper.RoomEn.Count} enemies, player at {me.transform.position}");
            Frames(1);
            if (TraelHelper.RoomEn.Count == 0)
            {
                Walk(() => GameScene.Bird.transform.position, () => WingedDoomScr.nearbird, 1200);
                Frames(2);
                Console.WriteLine($"Reached the bird: map {(GameScene.MapUI.activeSelf ? "open" : "closed")}");
            }
        }

        GameObject foe = TraelHelper.RoomEn.FirstOrDefault();
        if (foe != null)
        {
            var en = foe.GetComponent<enscr>();
            Console.WriteLine($"Walking to {foe.name} (hp {en.hp}, atk {en.atk}, def {en.def})");
            float foeHp = en.hp, myHp = me.hp;
            Walk(() => foe.transform.position, () => foe == null || me.hp <= 0, 900, () =>
            {
                if (foe != null && (en.hp != foeHp || me.hp != myHp))
                    Console.WriteLine($"  hit: enemy hp {en.hp}, player hp {me.hp}, chance to hit {me.ChanceToHitTXT.text}");
                foeHp = en.hp;
                myHp = me.hp;
            });
            Frames(3);
            Console.WriteLine($"After the fight: score {TraelHelper.score}, experience {me.expcur}, glory {me.Aslava}, player hp {me.hp}");
        }

        me.justmenu();
        Frames(2);
        menu = (menuscr)UnityEngine.Object.FindObjectsOfType(typeof(menuscr))[0];
        Console.WriteLine($"Back in the menu: continue panel {(menu.vilazk.activeSelf ? "shown" : "hidden")}: {menu.charClass.text}, {menu.charLvl.text}");
        menu.QuitM();
        Frames(1);
        Console.WriteLine(args.Length > 0 ? $"Saved to {args[0]}" : "Quit");
        return 0;
    }
}
