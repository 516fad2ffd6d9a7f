/*
 * Marks travel points in rows a to d as mini-boss, shop or question entries by rolling target
 * positions and matching them against each point's nomer. Update runs three passes every frame.
 * For each row, a counter records how many marks of each kind have been placed, and it stops at
 * two. While a counter is 0, the target is re-rolled for each point in that row, so the first mark
 * lands on whichever point matches a fresh roll. Once the counter is 1, the second target stops
 * changing and waits for a point with exactly that nomer.
 */
using UnityEngine;
public class TravelParent : MonoBehaviour {
    public TravelScr[] st2;
    public TraelHelper st1;
    public int randomBoss, randomShop;
    /// <summary>
    /// Boss targets per row. The first is rolled from 6 to 8 and the second from 10 to 13, because
    /// the int form of Random.Range excludes its upper bound.
    /// </summary>
    int BossPlaceA, BossPlace2A, BossPlaceB, BossPlace2B, BossPlaceC, BossPlace2C, BossPlaceD, BossPlace2D;
    public int ShopPlaceA, ShopPlace2A, ShopPlaceB, ShopPlace2B, ShopPlaceC, ShopPlace2C, ShopPlaceD, ShopPlace2D, QuestPlaceA, QuestPlace2A, QuestPlaceB, QuestPlace2B, QuestPlaceC, QuestPlace2C, QuestPlaceD, QuestPlace2D, TreasPlace;
    /// <summary>
    /// Per-row counts of placed marks: lim for bosses, Slim for shops and Quest for questions. Each
    /// goes 0, 1, 2 and is never reset here, so marks are placed once per instance.
    /// </summary>
    public int limA, limB, limC, limD, SlimA, SlimB, SlimC, SlimD, QuestA, QuestB, QuestC, QuestD;
    void Start () {
        if (PlayerPrefs.GetInt("new") == 0)
        {
            for (int f = 0; f < st2.Length; f++)
            {
            }
        }
    }
	void Update () {
    // Boss pass. Every point in the array is checked, and each row is handled on its own with the
    // same steps.
    for(int f = 0; f<st2.Length; f++)
        {
            if(st2[f].row == "a")
            {
                if(limA == 0)
                {
                    // Re-rolled at each row-a point while no boss is placed, so BossPlace2A keeps
                    // the value rolled at the point that got the first mark.
                    BossPlaceA = Random.Range(6, 9);
                    BossPlace2A = Random.Range(10, 14);
                }
                if (limA == 0 && (st2[f].nomer == BossPlaceA))
                {
                    st2[f].miniBossB = true;
                    limA++;
                }
                // The second mark needs the first to be in place. With limA at 1, the check uses a
                // fixed BossPlace2A, so if no point matches in this frame, a matching point can
                // still be marked in a later frame.
                if ( limA == 1 && (st2[f].nomer == BossPlace2A))
                {
                    st2[f].miniBossB = true;
                    limA++;
                }
            }
            if (st2[f].row == "b")
            {
                if (limB == 0)
                {
                    BossPlaceB = Random.Range(6, 9);
                    BossPlace2B = Random.Range(10, 14);
                }
                if (limB == 0 && (st2[f].nomer == BossPlaceB))
                {
                    st2[f].miniBossB = true;
                    limB++;
                }
                if ( limB == 1 && (st2[f].nomer == BossPlace2B))
                {
                    st2[f].miniBossB = true;
                    limB++;
                }
            }
            if (st2[f].row == "c")
            {
                if (limC == 0)
                {
                    BossPlaceC = Random.Range(6, 9);
                    BossPlace2C = Random.Range(10, 14);
                }
                if (limC == 0 && (st2[f].nomer == BossPlaceC))
                {
                    st2[f].miniBossB = true;
                    limC++;
                }
                if ( limC == 1 && (st2[f].nomer == BossPlace2C))
                {
                    st2[f].miniBossB = true;
                    limC++;
                }
            }
            if (st2[f].row == "d")
            {
                if (limD == 0)
                {
                    BossPlaceD = Random.Range(6, 9);
                    BossPlace2D = Random.Range(10, 14);
                }
                if (limD == 0 && (st2[f].nomer == BossPlaceD))
                {
                    st2[f].miniBossB = true;
                    limD++;
                }
                if ( limD == 1 && (st2[f].nomer == BossPlace2D))
                {
                    st2[f].miniBossB = true;
                    limD++;
                }
            }
        }
 
    // Shop pass. It runs after the boss pass in the same frame, so it compares against this
    // frame's boss targets.
    for(int x = 0; x<st2.Length; x++)
        {
            if (st2[x].row == "a")
            {
                if (SlimA == 0)
                {
                    // Rolls 5 to 8. On a tie with the row's first boss target it moves up by one,
                    // so a boss at 8 and a shop roll of 8 give a shop at 9.
                    ShopPlaceA = Random.Range(5, 9);
                    if(ShopPlaceA== BossPlaceA)
                    {
                        ShopPlaceA++;
                    }
                    // Rolls 9 to 13 and moves past a tie with the second boss target in the same
                    // way, so a roll of 13 can become 14.
                    ShopPlace2A = Random.Range(9, 14);
                    if (ShopPlace2A == BossPlace2A)
                    {
                        ShopPlace2A++;
                    }
                }
               
                    // The same re-roll-until-match scheme as the boss pass, using the Slim
                    // counters.
                    if (SlimA == 0 && (st2[x].nomer == ShopPlaceA))
                    {
                        st2[x].ShopB = true;
                        SlimA++;
                    }
                if ( SlimA == 1 && (st2[x].nomer == ShopPlace2A))
                    {
                        st2[x].ShopB = true;
                        SlimA++;
                    }
                }
            if (st2[x].row == "b")
            {
                if (SlimB == 0)
                {
                    ShopPlaceB = Random.Range(5, 9);
                    if (ShopPlaceB == BossPlaceB)
                    {
                        ShopPlaceB++;
                    }
                    ShopPlace2B = Random.Range(9, 14);
                    if (ShopPlace2B == BossPlace2B)
                    {
                        ShopPlace2B++;
                    }
                }
                if ( SlimB == 0 && (st2[x].nomer == ShopPlaceB))
                {
                    st2[x].ShopB = true;
                    SlimB++;
                }
                if ( SlimB == 1 && (st2[x].nomer == ShopPlace2B))
                {
                    st2[x].ShopB = true;
                    SlimB++;
                }
            }
            if (st2[x].row == "c")
            {
                if (SlimC == 0)
                {
                    ShopPlaceC = Random.Range(5, 9);
                    if (ShopPlaceC == BossPlaceC)
                    {
                        ShopPlaceC++;
                    }
                    ShopPlace2C = Random.Range(9, 14);
                    if (ShopPlace2C == BossPlace2C)
                    {
                        ShopPlace2C++;
                    }
                }
                if (SlimC == 0 && (st2[x].nomer == ShopPlaceC))
                {
                    st2[x].ShopB = true;
                    SlimC++;
                }
                if ( SlimC == 1 && (st2[x].nomer == ShopPlace2C))
                {
                    st2[x].ShopB = true;
                    SlimC++;
                }
            }
            if (st2[x].row == "d")
            {
                if (SlimD == 0)
                {
                    ShopPlaceD = Random.Range(5, 9);
                    if (ShopPlaceD == BossPlaceD)
                    {
                        ShopPlaceD++;
                    }
                    ShopPlace2D = Random.Range(9, 14);
                    if (ShopPlace2D == BossPlace2D)
                    {
                        ShopPlace2D++;
                    }
                }
                if (SlimD == 0 && (st2[x].nomer == ShopPlaceD))
                {
                    st2[x].ShopB = true;
                    SlimD++;
                }
                if (SlimD == 1 && (st2[x].nomer == ShopPlace2D))
                {
                    st2[x].ShopB = true;
                    SlimD++;
                }
            }
        }
        //для того, чтобы повысить дальность и разброс
        for (int x = 0; x < st2.Length; x++)
        {
            // Question pass. The first target is rolled from 6 to 13 and the second from 2 to 5.
            if (st2[x].row == "a")
            {
                // Row a tests the target itself rather than the counter. A roll is never below 6,
                // so after the first roll both row-a targets stay fixed and the marks wait for
                // points with those exact numbers.
                if (QuestPlaceA == 0)
                {
                    QuestPlaceA = Random.Range(6, 14);
                    QuestPlace2A = Random.Range(2, 6);
                }

                // Question targets are not compared with boss or shop targets, so a point can get
                // QuestionB as well as another flag.
                if (QuestA == 0 && (st2[x].nomer == QuestPlaceA))
                {
                    st2[x].QuestionB = true;
                    QuestA++;
                }
                if (QuestA == 1 && (st2[x].nomer == QuestPlace2A))
                {
                    st2[x].QuestionB = true;
                    QuestA++;
                }
            }
            if (st2[x].row == "b")
            {
                // Rows b to d re-roll while their counter is 0, as in the boss pass.
                if (QuestB == 0)
                {
                    QuestPlaceB = Random.Range(6, 14);
                    QuestPlace2B = Random.Range(2, 6);
                }

                if (QuestB == 0 && (st2[x].nomer == QuestPlaceB))
                {
                    st2[x].QuestionB = true;
                    QuestB++;
                }
                if (QuestB == 1 && (st2[x].nomer == QuestPlace2B))
                {
                    st2[x].QuestionB = true;
                    QuestB++;
                }
            }
            if (st2[x].row == "c")
            {
                if (QuestC == 0)
                {
                    QuestPlaceC = Random.Range(6, 14);
                    QuestPlace2C = Random.Range(2, 6);
                }

                if (QuestC == 0 && (st2[x].nomer == QuestPlaceC))
                {
                    st2[x].QuestionB = true;
                    QuestC++;
                }
                if (QuestC == 1 && (st2[x].nomer == QuestPlace2C))
                {
                    st2[x].QuestionB = true;
                    QuestC++;
                }
            }
            if (st2[x].row == "d")
            {
                if (QuestD == 0)
                {
                    QuestPlaceD = Random.Range(6, 14);
                    QuestPlace2D = Random.Range(2, 6);
                }

                if (QuestD == 0 && (st2[x].nomer == QuestPlaceD))
                {
                    st2[x].QuestionB = true;
                    QuestD++;
                }
                if (QuestD == 1 && (st2[x].nomer == QuestPlace2D))
                {
                    st2[x].QuestionB = true;
                    QuestD++;
                }
            }
        }
    }
}
