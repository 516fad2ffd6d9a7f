/*
 * Checks a freshly created character for each class and level pair: each InlineData row gives the
 * expected atk, def, hp, speed, stealth, dam, mesh material, weapon child, starting spell in slot
 * 0 and route object. It also checks which extras the pair brings: the dog, the helper effects,
 * one active flame and the moves material.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Host;

public class NewCharacterTests
{
    public NewCharacterTests() => Fresh();

    [Theory]
    [InlineData("Fighter", "one", 11, 10, 20, 10, -1, 1, "fighter", "FighterWeapon", 6f, "rut1")]
    [InlineData("Vor", "two", 20, 8, 16, 10, 1, 1, "vor", "VorWeapon", 9f, "rut2")]
    [InlineData("Strelok", "three", 8, 7, 16, 12, 0, 1, "strelok", "RangerWeapon", 1f, "rut3")]
    [InlineData("Ko4ka", "four", 14, 12, 30, 10, 0, 6, "boxer", "Ko4kaWeapon", 12f, "rut4")]
    public void ANewCharacterGetsItsClassStatsLookWeaponSkillAndRoute(string cls, string level, float atk, float def, float hp,
        float speed, float stealth, float dam, string material, string weapon, float spell, string route)
    {
        // defb is stored as 2 first, so every class's def is expected 2 above the value in its
        // row.
        PlayerPrefs.SetInt("defb", 2);
        MyChar2 me = NewRun(cls, level);
        Assert.Equal(new[] { atk, def + 2, hp, speed, dam }, new[] { me.atk, me.def, me.hp, me.speed, me.dam });
        Assert.Equal(stealth, me.Cstealth);
        Assert.Equal(material, me.thsmesh.material.name);
        Assert.True(Children(me.transform).Single(t => t.name == weapon).gameObject.activeSelf);
        // Only Strelok gets the dog, only level four enables both helper effects, and Strelok is
        // the only class whose moves mesh has no material.
        Assert.Equal(cls == "Strelok", GameScene.Dog.activeSelf);
        Assert.Equal(spell, PlayerPrefs.GetFloat("Slot0"));
        Assert.Equal(spell, GameScene.Slots[0].spellnumber);
        Assert.Single(Children(GameScene.MagicCanvas), t => t.name.EndsWith("(Clone)"));
        Assert.Contains(FindAll<Transform>(), t => t.name == route);
        Assert.Equal(level == "four", GameScene.Helper.ef1.enabled && GameScene.Helper.ef2.enabled);
        Assert.Single(GameScene.Flames, f => f.gameObject.activeSelf);
        Assert.Equal(cls == "Strelok" ? null : material, Find<moves>().thsmesh.material?.name);
    }
}
