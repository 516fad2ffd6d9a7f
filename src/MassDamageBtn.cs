/*
 * Room-wide skill: pressed walks TraelHelper.RoomEn and applies every enabled mode to each live
 * enemy. Each mode applied is charged price on its own, and the score text is refreshed after each
 * charge. Modes run in a fixed order (anarchy, democracy, fear, pacifism), so earlier modes get
 * the score first.
 */
using UnityEngine;
using UnityEngine.UI;

public class MassDamageBtn : MonoBehaviour
{
    public float price;
    public MyChar2 st2;
    /// <summary>
    /// Several flags may be set at once; with two flags and three enemies, one press can charge up
    /// to six times price.
    /// </summary>
    public bool anarchy, democracy, fear, pacifism;
    void Start()
    {
        st2 = MyChar2.plr.GetComponent<MyChar2>();
    }
    public void pressed()
    {        
        for (int i = 0; i < TraelHelper.RoomEn.Count; i++)
        {           
            // Removed enemies leave null entries that are skipped; once score drops below price
            // the remaining enemies and modes are spared.
            if(TraelHelper.RoomEn[i] != null && TraelHelper.score >= price)
            {
                // Anarchy has no score check of its own because the enclosing condition was just
                // tested.
                if(anarchy == true)
                {
                    enscr st3 = TraelHelper.RoomEn[i].GetComponent<enscr>();
                    // Takes a third of max hp, e.g. 30 from maxhp 90, then sets the health bar to
                    // the hp/maxhp ratio.
                    st3.hp -= st3.maxhp / 3;
                    st3.hpimg.fillAmount = st3.hp / st3.maxhp;
                    TraelHelper.score -= price;
                    st2.CrapTXT.text = ((int)TraelHelper.score).ToString();
                    // The blood effect sits at the enemy's x, a fixed height of -5.5 and its z
                    // plus 0.14, rotated 270 degrees on X, and is destroyed after 2 seconds.
                    GameObject k = Instantiate(st2.enblood, new Vector3(TraelHelper.RoomEn[i].transform.position.x, -5.5f, TraelHelper.RoomEn[i].transform.position.z + 0.14f), Quaternion.Euler(270, 0, 0));
                    Destroy(k, 2.0f);
                }
                if (democracy == true && TraelHelper.score >= price)
                {
                    enscr st3 = TraelHelper.RoomEn[i].GetComponent<enscr>();
                    st3.stuned = true;
                    st3.Attent.sprite = st3.stunedS;
                    TraelHelper.score -= price;
                    st2.CrapTXT.text = ((int)TraelHelper.score).ToString();
                }
                if (fear == true && TraelHelper.score >= price)
                {
                    enscr st3 = TraelHelper.RoomEn[i].GetComponent<enscr>();
                    st3.fear = true;
                    st3.Attent.sprite = st3.fearS;
                    TraelHelper.score -= price;
                    st2.CrapTXT.text = ((int)TraelHelper.score).ToString();
                }
                if (pacifism == true && TraelHelper.score >= price)
                {
                    TraelHelper.RoomEn[i].GetComponent<enscr>().dam -= 1;
                    TraelHelper.score -= price;
                    st2.CrapTXT.text = ((int)TraelHelper.score).ToString();
                }
            }
        }
    }
    void Update()
    {
        
    }
}
