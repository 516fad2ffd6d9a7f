/*
 * place() spawns cigars and chests at stored positions within 20 units of this object, using a
 * running chance for each kind: a spawn costs 50, and a miss raises the chance by a random amount
 * (20 to 119 for cigars, 40 to 79 for chests).
 */
using System.Collections.Generic;
using UnityEngine;

public class PsevdoRandom : MonoBehaviour
{
    public GameObject sunduk;
    public GameObject cigar;
    public int sundukchance;
    public int cigarchance;
    public static int EnItemDrop;
    public List<GameObject> sunduki = new List<GameObject>();
    public List<GameObject> cigars = new List<GameObject>();
    public MyChar2 st2;
    public List<Vector3> cigarsV = new List<Vector3> ();
    public List<Vector3> sunduksV = new List<Vector3> ();

    public void place()
    {
        for (int df = 0; df < cigars.Count; df++)
        {
            // The loop runs over cigars.Count but indexes cigarsV, so cigarsV must be at least as
            // long. A used position becomes Vector3.zero, which takes it out of range unless this
            // object is within 20 units of the origin. For example, a chance of 30 skips the spawn
            // and climbs, while a chance of 70 spawns and drops to 20.
            if (cigarchance > 50 && Vector3.Distance(transform.position, cigarsV[df]) < 20f) { Instantiate(cigar, cigarsV[df], Quaternion.Euler(0, 180, 0)); cigarchance-=50; cigarsV[df] = Vector3.zero; }
            if (cigarchance <= 100 && Vector3.Distance(transform.position, cigarsV[df]) < 20f) { cigarchance+=Random.Range(20,120); }
        }

        for (int ff = 0; ff < sunduki.Count; ff++)
        {
            if (sundukchance > 50 && Vector3.Distance(transform.position, sunduksV[ff]) < 20f) { Instantiate(sunduk, sunduksV[ff], Quaternion.Euler(0, 180, 0)); sundukchance-=50; sunduksV[ff] = Vector3.zero; }
            if (sundukchance <= 100 && Vector3.Distance(transform.position, sunduksV[ff]) < 20f) { sundukchance+=Random.Range(40,80); }
        }
    }

    // Update is called once per frame
    void Update()
    {
    }
}
