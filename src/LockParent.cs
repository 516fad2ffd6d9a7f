/*
 * Keeps a progression bar in PlayerPrefs and shows it on the end screen. Start loads four values
 * and OnApplicationQuit saves them. While the player's hp is at or below 0, or MyChar2.endgame is
 * set, Update unlocks tvs entries by bosses killed and by slavcur thresholds. It also moves
 * slavcur toward st2.Aslava and fills deadfill with the progress inside the current level.
 */
using UnityEngine;
using UnityEngine.UI;

public class LockParent : MonoBehaviour
{
    public Image deadfill;
    public MyChar2 st2;
    public Image[] tvs;

    /// <summary>
    /// slavneed is the current level's upper threshold, slavpast its lower one, slavcur the
    /// animated value and slavaLVL the level count.
    /// </summary>
    public float slavneed;
    public float slavpast;
    public float slavcur;
    public float slavaLVL;

    public void tvenfalse()
    {
        
    }
    void Start()
    {
        slavpast = PlayerPrefs.GetFloat("slavpastPR");
        slavaLVL = PlayerPrefs.GetFloat("slavaLVLPR");
        slavneed = PlayerPrefs.GetFloat("slavneedPR");
        slavcur = PlayerPrefs.GetFloat("slavcurPR");
        // A missing key reads as 0, so a first run starts at the first threshold, 600.
        if (slavneed == 0)
            slavneed = 600;
    }
    void OnApplicationQuit()
    {
        PlayerPrefs.SetFloat("slavpastPR", slavpast);
        PlayerPrefs.SetFloat("slavaLVLPR", slavaLVL);
        PlayerPrefs.SetFloat("slavneedPR", slavneed);
        PlayerPrefs.SetFloat("slavcurPR", slavcur);
    }

    void Update()
    {
        // This block runs every frame while the end state holds, so every check below repeats each
        // frame.
        if (st2.hp <= 0 || MyChar2.endgame)
        {
            // The boss checks are independent, so 3 bosses reveal tvs[3], tvs[4] and tvs[5]
            // together.
            if (TraelHelper.BossesKilled >= 1)
            {
                // Unlocking hides the static Image and enables the Animator on the same object.
                tvs[3].GetComponent<Image>().enabled = false;
                tvs[3].GetComponent<Animator>().enabled = true;
            }
            if (TraelHelper.BossesKilled >= 2)
            {
                tvs[4].GetComponent<Image>().enabled = false;
                tvs[4].GetComponent<Animator>().enabled = true;
            }
            if (TraelHelper.BossesKilled >= 3)
            {
                tvs[5].GetComponent<Image>().enabled = false;
                tvs[5].GetComponent<Animator>().enabled = true;
            }

            // Thresholds are checked in ascending order, and each one raises slavneed to the next,
            // so the last one passed wins; with slavcur at 1000, tvs[1] and tvs[2] unlock and
            // slavneed ends at 1500.
            if (slavcur >= 600)
            {
                tvs[1].GetComponent<Image>().enabled = false;
                tvs[1].GetComponent<Animator>().enabled = true;
                slavneed = 900;
            }
            if (slavcur >= 900)
            {
                tvs[2].GetComponent<Image>().enabled = false;
                tvs[2].GetComponent<Animator>().enabled = true;
                slavneed = 1500;
            }
            if (slavcur >= 1500)
            {
                tvs[6].GetComponent<Image>().enabled = false;
                tvs[6].GetComponent<Animator>().enabled = true;
                slavneed = 2000;
            }
            if (slavcur >= 2000)
            {
                tvs[7].GetComponent<Image>().enabled = false;
                tvs[7].GetComponent<Animator>().enabled = true;
                slavneed = 2500;
            }
            if (slavcur >= 2500)
            {
                tvs[8].GetComponent<Image>().enabled = false;
                tvs[8].GetComponent<Animator>().enabled = true;
                slavneed = 3500;
            }
            if (slavcur >= 3500)
            {
                tvs[9].GetComponent<Image>().enabled = false;
                tvs[9].GetComponent<Animator>().enabled = true;
                slavneed = 4200;
            }
            if (slavcur >= 4200)
            {
                tvs[10].GetComponent<Image>().enabled = false;
                tvs[10].GetComponent<Animator>().enabled = true;
                slavneed = 4800;
            }
            if (slavcur >= 4800)
            {
                tvs[11].GetComponent<Image>().enabled = false;
                tvs[11].GetComponent<Animator>().enabled = true;
                slavneed = 5300;
            }
            if (slavcur >= 5300)
            {
                tvs[12].GetComponent<Image>().enabled = false;
                tvs[12].GetComponent<Animator>().enabled = true;
                slavneed = 5600;
            }
            if (slavcur >= 5600)
            {
                tvs[13].GetComponent<Image>().enabled = false;
                tvs[13].GetComponent<Animator>().enabled = true;
                slavneed = 6000;
            }
            if (slavcur >= 6000)
            {
                tvs[14].GetComponent<Image>().enabled = false;
                tvs[14].GetComponent<Animator>().enabled = true;
                slavneed = 6500;
            }
            if (slavcur >= 6500)
            {
                tvs[15].GetComponent<Image>().enabled = false;
                tvs[15].GetComponent<Animator>().enabled = true;
                slavneed = 7200;
            }
            if (slavcur >= 7200)
            {
                tvs[16].GetComponent<Image>().enabled = false;
                tvs[16].GetComponent<Animator>().enabled = true;
                slavneed = 7800;
            }
            if (slavcur >= 7800)
            {
                tvs[17].GetComponent<Image>().enabled = false;
                tvs[17].GetComponent<Animator>().enabled = true;
                slavneed = 9000;
            }
            if (slavcur >= 9000)
            {
                tvs[18].GetComponent<Image>().enabled = false;
                tvs[18].GetComponent<Animator>().enabled = true;
                // Past the last threshold slavneed jumps to 900000, so further progress fills the
                // bar very slowly.
                slavneed = 900000;
            }
            // The bar climbs 0.5 per frame toward st2.Aslava; a left click jumps straight to the
            // current threshold, or to st2.Aslava when that is lower.
            if (slavcur <= st2.Aslava)
            {
                // The 0.5 step is taken per frame, not scaled by time, and can overshoot
                // st2.Aslava by up to 0.5.
                slavcur += 0.5f;
                if (Input.GetMouseButtonDown(0))
                {
                    slavcur = Mathf.Min(slavneed, st2.Aslava);
                }
            }
            // Progress within the level: with slavpast 600, slavneed 900 and slavcur 750 the fill
            // is 150 / 300 = 0.5.
            deadfill.fillAmount = ((slavcur - slavpast) / (slavneed - slavpast));
            // Reaching slavneed makes it the new lower bound and adds a level. The next frame's
            // threshold checks then raise slavneed above slavcur, so the level is added once per
            // threshold reached.
            if (slavcur >= slavneed)
            {
                slavpast = slavneed;
                slavaLVL += 1;
            }
        }
    }
}
