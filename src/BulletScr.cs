/*
 * Homing projectile spawned by BowBtn. Each frame it moves toward target, and within 0.3 units it
 * either damages or stuns the target's enscr, spawns a blood effect and destroys itself. target
 * must be assigned before the first Update.
 */
using UnityEngine.UI;
using UnityEngine;

public class BulletScr : MonoBehaviour
{
    public GameObject player;
    public GameObject target;
    public GameObject bloodpart;

    public enscr st2;


    public GameObject burning;
    public float damage;
    public float speed;
    public bool slepovuha;
    public Rigidbody thsRB;
    void Start()
    {

    }


    void Update()
    {
        // speed is the step per frame, not per second.
        transform.position = Vector3.MoveTowards(transform.position, target.transform.position, speed);
        if (Vector3.Distance(transform.position, target.transform.position) < 0.3f)
        {
            st2 = target.gameObject.GetComponent<enscr>();
            if (!slepovuha)
            {
                // Damage is scaled down tenfold, so 30 removes 3 hp.
                st2.hp -= damage /10;
                    if(BowBtn.Napalm == 1)
                    {
                        // Random.Range with ints excludes 100, so only values 0 to 9 out of 100
                        // pass, a 10% chance to add a burn.
                        if (10 > Random.Range(0, 100))
                        {
                            st2.Burning += 1;
                            GameObject burning2 = Instantiate(burning, new Vector3(transform.position.x, -5.5f, transform.position.z), Quaternion.Euler(270, 0, 0));
                            // The flame is parented to the target so it moves with it.
                            burning2.transform.parent = target.transform;
                            burning2.transform.localScale = Vector3.one;
                            burning2.transform.localPosition = new Vector3(-0.15f, 1f, 45000f);
                        }
                    }

                st2.hpimg.fillAmount = st2.hp / st2.maxhp;
                Instantiate(bloodpart, new Vector3(transform.position.x, -5.5f, transform.position.z), Quaternion.Euler(270, 0, 0));
                Destroy(gameObject);
            }
            // A slepovuha bullet deals no damage. Instead it sets stuned with a stunTimer of 2.
            if (slepovuha)
            {
                st2.stuned = true;
                st2.stunTimer = 2;
                Instantiate(bloodpart, new Vector3(transform.position.x, -5.5f, transform.position.z), Quaternion.Euler(270, 0, 0));
                Destroy(gameObject);
            }
        }

    }
}
