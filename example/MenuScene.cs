using UnityEngine;
using UnityEngine.UI;
using static Build;

/// <summary>
/// Scene 0, the menu: the panels of menuscr, translated texts, locks, hover descriptions, the
/// effects toggle and the achievements object.
/// </summary>
public static class MenuScene
{
    public static void Build()
    {
        Transform canvas = Obj("Canvas").transform;
        var m = Add<menuscr>("Menu", canvas);
        m.startGB = Obj("StartPanel", canvas);
        m.optionGB = Obj("OptionPanel", canvas, false);
        m.CharsGB = Obj("CharsPanel", canvas, false);
        m.VorGB = Obj("VorPanel", canvas, false);
        m.FighterGB = Obj("FighterPanel", canvas, false);
        m.StrelokGB = Obj("StrelokPanel", canvas, false);
        m.Ko4kaGB = Obj("Ko4kaPanel", canvas, false);
        m.BackGB = Obj("BackButton", canvas, false);
        m.urovni = Obj("LevelPanel", canvas, false);
        m.logo = Obj("Logo", canvas);
        m.vilazk = Obj("ContinuePanel", canvas, false);
        m.charClass = Add<Text>("ClassText", m.vilazk.transform);
        m.charLvl = Add<Text>("LevelText", m.vilazk.transform);
        m.LoadingGB = Obj("Loading", canvas, false);
        m.click = Add<AudioSource>("Click", canvas);
        Fill(m);

        var start = Add<TranslationScr>("StartText", m.startGB.transform);
        start.thstxt = start.gameObject.AddComponent<Text>();
        start.Eng = "New run";
        start.Rus = "Новый забег";

        var city = Add<CityName>("CityName", canvas);
        city.maptext = Add<Text>("MapName", canvas);
        city.gametext = Add<Text>("GameName", canvas);
        city.eng = "Village";
        city.rus = "Деревня";

        var plot = Add<PlotMessage>("Plot", canvas);
        plot.thstxt = plot.gameObject.AddComponent<Text>();
        plot.discrE = new[] { "It all began in the village." };
        plot.discrR = new[] { "Всё началось в деревне." };

        Text lockText = Add<Text>("LockDescription", canvas);
        var vorLock = Add<lockscr>("VorLock", m.CharsGB.transform);
        vorLock.character = true;
        vorLock.slavaneed = 100;
        vorLock.discrTXT = lockText;
        vorLock.discrE = "Needs 100 glory";
        vorLock.discrS = "Нужно 100 славы";
        Fill(vorLock);
        var placeLock = Add<lockscr>("PlaceLock", m.urovni.transform);
        placeLock.place = true;
        placeLock.bossneed = 1;
        placeLock.discrTXT = lockText;
        placeLock.discrE = "Beat the first boss";
        placeLock.discrS = "Победи первого босса";
        Fill(placeLock);

        Add<locklvl>("LevelLock1", m.urovni.transform).onelvl = true;
        Add<locklvl>("LevelLock2", m.urovni.transform).twolvl = true;
        Material green = Asset<Material>("green");
        for (int i = 1; i <= 2; i++)
        {
            var door = Add<mapdoor>("Door" + i, canvas);
            door.one = i == 1;
            door.two = i == 2;
            door.thsmsh = door.gameObject.AddComponent<MeshRenderer>();
            door.thsmsh.material = Asset<Material>("red");
            door.green = green;
            door.block = Obj("DoorBlock" + i, door.transform);
        }

        Transform bestiary = Obj("Bestiary", canvas).transform;
        Image mainImage = Add<Image>("BestiaryImage", bestiary);
        Text bestiaryText = Add<Text>("BestiaryText", bestiary);
        foreach (float numb in new[] { 1f, 4f, 6f, -1f })
            Add<BestiaryLock>("BestiaryLock" + numb, bestiary).numb = numb;
        var entry = Add<ExplanationMenu>("BestiaryEntry", bestiary);
        entry.bestiary = true;
        entry.discr = bestiaryText;
        entry.mainimg = mainImage;
        entry.thsspr = entry.gameObject.AddComponent<Image>();
        entry.thsspr.sprite = Asset<Sprite>("drunkard");
        entry.discrE = "A drunkard. Slow but tough.";
        entry.discrS = "Пьяница. Медленный, но крепкий.";

        var perkButton = Add<DisableIfPerk>("PerkReset", canvas);
        perkButton.thsbtn = Obj("PerkResetButton", perkButton.transform);
        perkButton.Perk = "NOIR";

        var effects = Add<RemoveEffects>("EffectsToggle", m.optionGB.transform);
        effects.thstogle = effects.gameObject.AddComponent<Toggle>();

        Add<DonDestr>("Achievements");
    }
}
