/*
 * Places mini-boss, shop, question and treasure flags on the travel points of rows a, b and c.
 * This happens once, in Start, and only when the "new" preference is 0. Each row draws its boss,
 * shop and question positions by index from its own list. Each drawn value is then removed, so no
 * later draw in that row can return it. A single pass over the points then sets each flag whose
 * row and nomer match a target. Treasure positions are fixed and are not drawn from the lists.
 */
using UnityEngine;
using System.Collections.Generic;
public class TravelParent2 : MonoBehaviour {
    /// <summary>
    /// Each list must hold at least 15 entries, because the second boss draw reads an index up to
    /// 13 after one value has been removed. The values are positions compared with nomer, not
    /// indexes.
    /// </summary>
    public List<int> randomlistA, randomlistB, randomlistC;
    public int psevdoroomA, plusRandA, psevdoroomB, plusRandB, psevdoroomC, plusRandC;
    public TraelHelper st1;
    public TravelScr[] st2;
    public GameObject[] travelpoints;
    public int randomBoss, randomShop;
    public int BossPlaceA, BossPlace2A, BossPlaceB, BossPlace2B, BossPlaceC, BossPlace2C, BossPlaceD, BossPlace2D, ShopPlaceA, ShopPlace2A, ShopPlaceB, ShopPlace2B, ShopPlaceC, ShopPlace2C, ShopPlaceD, ShopPlace2D, QuestPlaceA, QuestPlace2A, QuestPlaceB, QuestPlace2B, QuestPlaceC, QuestPlace2C, QuestPlaceD, QuestPlace2D, TreasPlaceA, TreasPlace2A, TreasPlaceB, TreasPlace2B, TreasPlaceC, TreasPlace2C, TreasPlaceD, TreasPlace2D, TreasPlace3A, TreasPlace3B, TreasPlace3C, TreasPlace3D;
    // Use this for initialization
    void Start () {
        if(PlayerPrefs.GetInt("new")==0)
        {
            // The roll picks index 5 to 8 of the list, not a position. With randomlistA holding 0
            // to 19 in order and a roll of 6, BossPlaceA is 6.
            BossPlaceA = randomlistA[Random.Range(5, 9)];
            // Removes the drawn value so later draws cannot return it. The entries after it shift
            // down by one, so later index ranges refer to the shortened list. Only the first copy
            // is removed, so a duplicated value could still be drawn again.
            randomlistA.Remove(BossPlaceA);
            // Continuing the 0 to 19 example: 6 is gone, so index 10 now holds 11.
            BossPlace2A = randomlistA[Random.Range(10, 14)];
            randomlistA.Remove(BossPlace2A);
            // Shops come from indexes 3 to 6 and 8 to 10, which overlap the boss ranges, but the
            // removals keep a shop from taking a boss's value.
            ShopPlaceA = randomlistA[Random.Range(3, 7)];
            randomlistA.Remove(ShopPlaceA);
            ShopPlace2A = randomlistA[Random.Range(8, 11)];
            randomlistA.Remove(ShopPlace2A);
            // Question draws use indexes 0 to 3 and 5 to 8 of the list after four values have been
            // removed.
            QuestPlaceA = randomlistA[Random.Range(0, 4)];
            randomlistA.Remove(QuestPlaceA);
            QuestPlace2A = randomlistA[Random.Range(5, 9)];
            randomlistA.Remove(QuestPlace2A);
            // The int Random.Range returns its lower bound when both bounds are equal, so
            // treasures sit at 3, 9 and 15 in each row. These values are not removed from the
            // list, so a treasure can share a point with a boss, shop or question.
            TreasPlaceA = Random.Range(3, 3);
            TreasPlace2A = Random.Range(9, 9);
            TreasPlace3A = Random.Range(15, 15);
            ////////////////////////////////////////////////////////////
            //мост В
            BossPlaceB = randomlistB[Random.Range(5, 9)];
            randomlistB.Remove(BossPlaceB);
            // Row b repeats row a's draws on randomlistB.
            BossPlace2B = randomlistB[Random.Range(10, 14)];
            randomlistB.Remove(BossPlace2B);
            ShopPlaceB = randomlistB[Random.Range(3, 7)];
            randomlistB.Remove(ShopPlaceB);
            ShopPlace2B = randomlistB[Random.Range(8, 11)];
            randomlistB.Remove(ShopPlace2B);
            QuestPlaceB = randomlistB[Random.Range(0, 4)];
            randomlistB.Remove(QuestPlaceB);
            QuestPlace2B = randomlistB[Random.Range(5, 9)];
            randomlistB.Remove(QuestPlace2B);
            TreasPlaceB = Random.Range(3, 3);
            TreasPlace2B = Random.Range(9, 9);
            TreasPlace3B = Random.Range(15, 15);
            ////////////////////////////////
            //мост С
            BossPlaceC = randomlistC[Random.Range(5, 9)];
            // Row c draws from randomlistC the same way.
            randomlistC.Remove(BossPlaceC);
            BossPlace2C = randomlistC[Random.Range(10, 14)];
            randomlistC.Remove(BossPlace2C);
            ShopPlaceC = randomlistC[Random.Range(3, 7)];
            randomlistC.Remove(ShopPlaceC);
            ShopPlace2C = randomlistC[Random.Range(8, 11)];
            randomlistC.Remove(ShopPlace2C);
            QuestPlaceC = randomlistC[Random.Range(0, 4)];
            randomlistC.Remove(QuestPlaceC);
            QuestPlace2C = randomlistC[Random.Range(5, 9)];
            randomlistC.Remove(QuestPlace2C);
            TreasPlaceC = Random.Range(3, 3);
            TreasPlace2C = Random.Range(9, 9);
            TreasPlace3C = Random.Range(15, 15);
            // One pass over all points. Each row-and-kind block is independent, so every point
            // whose row and nomer match a target gets the flag, and several points with the same
            // nomer in one row would all be set.
            for (int b = 0; b < st2.Length; b++)
            {
                //мост А
                if (st2[b].row == "a")
                {
                    // Flags are only switched on here, never off, so a point keeps any flag it
                    // already had.
                    if (st2[b].nomer == BossPlaceA)
                    {
                        st2[b].miniBossB = true;
                    }
                    if (st2[b].nomer == BossPlace2A)
                    {
                        st2[b].miniBossB = true;
                    }
                }
                if (st2[b].row == "a")
                {
                    if (st2[b].nomer == ShopPlaceA)
                    {
                        st2[b].ShopB = true;
                    }
                    if (st2[b].nomer == ShopPlace2A)
                    {
                        st2[b].ShopB = true;
                    }
                }
                if (st2[b].row == "a")
                {
                    if (st2[b].nomer == QuestPlaceA)
                    {
                        st2[b].QuestionB = true;
                    }
                    if (st2[b].nomer == QuestPlace2A)
                    {
                        st2[b].QuestionB = true;
                    }
                }
                ////
                if (st2[b].row == "a")
                {
                    // The treasure checks run even when another flag matched at this point, so
                    // flags can combine.
                    if (st2[b].nomer == TreasPlaceA)
                    {
                        st2[b].TreasureB = true;
                    }
                    if (st2[b].nomer == TreasPlace2A)
                    {
                        st2[b].TreasureB = true;
                    }
                    if (st2[b].nomer == TreasPlace3A)
                    {
                        st2[b].TreasureB = true;
                    }
                }
              
                //мост B
                if (st2[b].row == "b")
                {
                    if (st2[b].nomer == BossPlaceB)
                    {
                        st2[b].miniBossB = true;
                    }
                    if (st2[b].nomer == BossPlace2B)
                    {
                        st2[b].miniBossB = true;
                    }
                }
                if (st2[b].row == "b")
                {
                    if (st2[b].nomer == ShopPlaceB)
                    {
                        st2[b].ShopB = true;
                    }
                    if (st2[b].nomer == ShopPlace2B)
                    {
                        st2[b].ShopB = true;
                    }
                }
                if (st2[b].row == "b")
                {
                    if (st2[b].nomer == QuestPlaceB)
                    {
                        st2[b].QuestionB = true;
                    }
                    if (st2[b].nomer == QuestPlace2B)
                    {
                        st2[b].QuestionB = true;
                    }
                }
                ////
                if (st2[b].row == "b")
                {
                    if (st2[b].nomer == TreasPlaceB)
                    {
                        st2[b].TreasureB = true;
                    }
                    if (st2[b].nomer == TreasPlace2B)
                    {
                        st2[b].TreasureB = true;
                    }
                    if (st2[b].nomer == TreasPlace3B)
                    {
                        st2[b].TreasureB = true;
                    }
                }
                //мост С
                if (st2[b].row == "c")
                {
                    if (st2[b].nomer == BossPlaceC)
                    {
                        st2[b].miniBossB = true;
                    }
                    if (st2[b].nomer == BossPlace2C)
                    {
                        st2[b].miniBossB = true;
                    }
                }
                if (st2[b].row == "c")
                {
                    if (st2[b].nomer == ShopPlaceC)
                    {
                        st2[b].ShopB = true;
                    }
                    if (st2[b].nomer == ShopPlace2C)
                    {
                        st2[b].ShopB = true;
                    }
                }
                if (st2[b].row == "c")
                {
                    if (st2[b].nomer == QuestPlaceC)
                    {
                        st2[b].QuestionB = true;
                    }
                    if (st2[b].nomer == QuestPlace2C)
                    {
                        st2[b].QuestionB = true;
                    }
                }
                ////
                if (st2[b].row == "c")
                {
                    if (st2[b].nomer == TreasPlaceC)
                    {
                        st2[b].TreasureB = true;
                    }
                    if (st2[b].nomer == TreasPlace2C)
                    {
                        st2[b].TreasureB = true;
                    }
                    if (st2[b].nomer == TreasPlace3C)
                    {
                        st2[b].TreasureB = true;
                    }
                }

            }
        }
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
