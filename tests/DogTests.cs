/*
 * Checks the dog across one run: it heads for a point beside the player, shares regeneration with
 * a connected owner, turns on a nearby foe and trades damage with it, then drops to -DogMaxhp at
 * zero hp and comes back once its hp is positive.
 */
using UnityEngine;
using Xunit;
using static FightTests;
using static Host;

public class DogTests
{
    public DogTests() => Fresh();

    [Fact]
    public void TheDogFollowsFightsDiesRevivesAndSharesWithAConnectedOwner()
    {
        MyChar2 me = NewRun("Strelok");
        DogScr dog = GameScene.Dog.GetComponent<DogScr>();
        Frames(1);
        Assert.Equal(me.transform.position + new Vector3(1, 1, 1), dog.cc.destination);
        Assert.Equal(20, DogScr.DogMaxhp);
        DogScr.DogCOnnected = 1;
        dog.hp = 10;
        me.hp = 10;
        Frames(61);
        Assert.Equal(11, dog.hp);
        Assert.Equal(11, me.hp);

        enscr foe = Foe(me, dog.transform.position - me.transform.position + new Vector3(1, 0, 0));
        foe.maxhp = foe.hp = 100;
        dog.atk = 30;
        dog.def = -100;
        Frames(1);
        Assert.Same(foe.gameObject, dog.target);
        Assert.True(dog.agred);
        Assert.Same(foe.gameObject, me.dogsTRGT);
        float dogHp = dog.hp, myHp = me.hp;
        // The foe is held 0.3 from the dog each frame, for up to 30 frames, until its hp first
        // changes from 100.
        for (int i = 0; i < 30 && foe.hp == 100; i++)
        {
            foe.transform.position = dog.transform.position + new Vector3(0.3f, 0, 0);
            Frames(1);
        }
        Assert.InRange(100 - foe.hp, 0.5f, 1f);
        Assert.InRange(dogHp - dog.hp, 1f, 4f);
        Assert.InRange(myHp - me.hp, 1f, 4f);

        dog.hp = 0;
        Frames(1);
        Assert.True(dog.inactive);
        Assert.Equal(-20, dog.hp);
        Frames(1);
        Assert.False(dog.agred);
        Assert.Null(me.dogsTRGT);
        dog.hp = 0.5f;
        Frames(1);
        Assert.False(dog.inactive);
    }
}
