/*
 * Spawns a row of loot when the scene starts, gated by the player's Aslava value: below 900 the
 * OmskBird object is hidden and nothing spawns. Otherwise three positions are filled, each one
 * unit further left, at a fixed height of -4.5 and turned 180 degrees about Y. The weapon flag
 * picks the weapon arrays over the item arrays, and every tier flag that is set adds one random
 * prefab from its array at each position.
 */
using UnityEngine;

public class OmskStuff : MonoBehaviour
{
    public MyChar2 st2;
    public GameObject OmskBird;
    public bool tier1;
    public bool tier2;
    public bool tier3;
    public bool tier4;
    public bool weapon;
    public GameObject[] items1;
    public GameObject[] items2;
    public GameObject[] items3;
    public GameObject[] items4;
    public float starpos;
    public GameObject[] weapons1;
    public GameObject[] weapons2;
    public GameObject[] weapons3;
    public GameObject[] weapons4;
    // Start is called before the first frame update
    void Start()
    {
        // The two checks split on 900 exactly, so a value of 900 counts as passing and the bird
        // stays active.
        if (st2.Aslava < 900) {OmskBird.SetActive( false );}

        if (st2.Aslava >= 900)
        {
            for (int ds = 0; ds < 3; ds++)
            {
               // starpos is decremented before it is used, so its inspector value sits just right
               // of the first spawn; starting at 0 gives offsets of -1, -2 and -3 from this
               // object's x.
               starpos--;
               if (!weapon)
               {
                    if (tier1) {
                        // Tiers add up rather than exclude each other: with tier1 and tier3 both
                        // set, each position gets two objects at the same spot, six in all. Each
                        // set tier needs a non-empty array, since the index is drawn from 0 to
                        // Length-1.
                        Instantiate(items1[Random.Range(0, items1.Length)], new Vector3(transform.position.x+starpos, -4.5f, transform.position.z), Quaternion.Euler(0, 180, 0));
                    }
                    
                    if (tier2) {
                        Instantiate(items2[Random.Range(0, items2.Length)], new Vector3(transform.position.x+starpos, -4.5f, transform.position.z), Quaternion.Euler(0, 180, 0));
                    }

                    if (tier3) {
                        Instantiate(items3[Random.Range(0, items3.Length)], new Vector3(transform.position.x+starpos, -4.5f, transform.position.z), Quaternion.Euler(0, 180, 0));
                    }

                    if (tier4) {
                        Instantiate(items4[Random.Range(0, items4.Length)], new Vector3(transform.position.x+starpos, -4.5f, transform.position.z), Quaternion.Euler(0, 180, 0));
                    }
               }

               if (weapon)
               {
                   if (tier1) {
                        Instantiate(weapons1[Random.Range(0, weapons1.Length)], new Vector3(transform.position.x+starpos, -4.5f, transform.position.z), Quaternion.Euler(0, 180, 0));
                    }
                    
                    if (tier2) {
                        Instantiate(weapons2[Random.Range(0, weapons2.Length)], new Vector3(transform.position.x+starpos, -4.5f, transform.position.z), Quaternion.Euler(0, 180, 0));
                    }

                    if (tier3) {
                        Instantiate(weapons3[Random.Range(0, weapons3.Length)], new Vector3(transform.position.x+starpos, -4.5f, transform.position.z), Quaternion.Euler(0, 180, 0));
                    }

                    if (tier4) {
                        Instantiate(weapons4[Random.Range(0, weapons4.Length)], new Vector3(transform.position.x+starpos, -4.5f, transform.position.z), Quaternion.Euler(0, 180, 0));
                    }
               }
            }
        }
    }
}
