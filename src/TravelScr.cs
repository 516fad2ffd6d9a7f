/*
 * Drives one clickable node on the travel map. Start links the node to the nodes in the next
 * column and uses st1.roomnum to decide whether it is already passed, currently selectable or
 * still ahead. SetSprites then saves the node's room type to PlayerPrefs or reads it back. A click
 * runs pressed(), which clears the previous room's spawned objects, moves the Player to a room
 * that matches the node's type and area flags, spawns what that room holds, and closes the map.
 * pressed() then locks the buttons kept in the static pastBTN slots of TraelHelper, unlocks this
 * node's next buttons, and stores those in the same slots so the following click locks them in
 * turn. Progress lives in st1.roomnum, which each click advances by one.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;



public class TravelScr : MonoBehaviour
{
    /// <summary>
    /// Its place() is called once per click, after the new room has been built.
    /// </summary>
    public PsevdoRandom st9;
    /// <summary>
    /// Prefab cloned three times for a treasure room; each clone must carry a sundukScr component,
    /// or setting the tier and weapon fields throws.
    /// </summary>
    public GameObject itembox;
    /// <summary>
    /// Path label; Start links only to next-column nodes whose way equals this one.
    /// </summary>
    public string way;
  
    
    /// <summary>
    /// Supplies the node list st2 and the travelpoints list; Start reads travelpoints[i] for the
    /// node matched at st2[i], so both lists must stay in the same order.
    /// </summary>
    public TravelParent2 st3;
    /// <summary>
    /// Each enemy in an enemy room gets a random prefab from this pool, so it must not be empty.
    /// </summary>
    public GameObject[] EnemToAdd;
    /// <summary>
    /// The first mini-boss pool is used for nodes with nomer below 10, the second from 10 up.
    /// </summary>
    public GameObject[] MiniBossesToAdd1;
    public GameObject[] MiniBossesToAdd2;
    /// <summary>
    /// Number of enemies spawned per enemy room; the chosen room's EnemyHolder needs at least this
    /// many enemsplace entries.
    /// </summary>
    public int NumberOfEnemies;
    /// <summary>
    /// Shows the node's type or the cross, and is also made the button's target graphic.
    /// </summary>
    public Image thsimg;
    /// <summary>
    /// Row label appended to the GameObject name to form this node's PlayerPrefs key, so two nodes
    /// with the same name and row share one saved type.
    /// </summary>
    public string row;
    
    /// <summary>
    /// pressed() turns on its GameText, copies roomnum into its roomnumb and clears its mapn.
    /// </summary>
    public MyChar2 st2;
    /// <summary>
    /// Shared progress holder: roomnum counts steps taken, nowrow keeps the last chosen row, and
    /// per-area lists hold room indices not yet used.
    /// </summary>
    public TraelHelper st1;

    /// <summary>
    /// Room type flags. Where several are set, SetSprites and activatebtn let the later check win,
    /// while pressed() runs every matching branch.
    /// </summary>
    public bool miniBossB;
    public bool ShopB;
    public bool TreasureB;
    public bool QuestionB;
    public bool BossB;
    public bool EnB;
    /// <summary>
    /// TreasInterior is shown by pressed() only for treasure nodes and hidden for every other room.
    /// </summary>
    public GameObject TravelInterior;
    public GameObject TreasInterior;
    

    /// <summary>
    /// Column index of this node. Compared with st1.roomnum, it marks the node as passed (smaller),
    /// current (equal) or ahead (larger). A neighbour whose nomer is one higher counts as the next
    /// column.
    /// </summary>
    public int nomer;
    /// <summary>
    /// Buttons of the next column that pressed() unlocks; Start fills at most the first three.
    /// </summary>
    public Button nextBTN;
    public Button nextBTN2;
    public Button nextBTN3;
    public Button nextBTN4;

    
    /// <summary>
    /// Home anchors, one per uroven value; the player is placed 2 left and 10 forward of the chosen
    /// one.
    /// </summary>
    public GameObject HomeWinter;
    public GameObject HomeSummer;
    public GameObject HomeOffSeas;
    public GameObject HomeFrozen;
    /// <summary>
    /// Fixed anchors for rooms without area flags; mini-boss and boss rooms share EmptyBoss.
    /// </summary>
    public GameObject EmptyTreas;
    public GameObject EmptyBoss;
    public GameObject EmptyTrade;
    public GameObject EmptyQuest;
    /// <summary>
    /// Area flags for enemy rooms; each set flag makes pressed() draw a room from that area's list
    /// in st1 and its matching Room array.
    /// </summary>
    public bool Wood;
    public bool Snow;
    public bool Selo;
    public bool Swamp;
    public bool Spring;
    public bool City;
    public bool Burned;
    public bool Inside;
    public bool Ost;

    /// <summary>
    /// Rooms per area, indexed by the values stored in st1's numbers lists, so each stored value
    /// must be a valid index here; each room needs an EnemyHolder.
    /// </summary>
    public GameObject[] WoodRoom;
    public GameObject[] SnowRoom;
    public GameObject[] SeloRoom;
    public GameObject[] SwampRoom;
    public GameObject[] SpringRoom;
    public GameObject[] CityRoom;
    public GameObject[] BurnedRoom;
    public GameObject[] InsideRoom;
    public GameObject[] OstRoom;
    
    /// <summary>
    /// Boss prefabs indexed 0 to 3 by uroven; all four levels need four entries.
    /// </summary>
    public GameObject[] BossesToAdd;
    /// <summary>
    /// Only element 0 is used, and pressed() toggles it for every room, so the array must not be
    /// empty.
    /// </summary>
    public GameObject[] TraderToAdd;
    /// <summary>
    /// Enemy rooms and non-question rooms hide every entry; question rooms show one at random.
    /// </summary>
    public GameObject[] QuestionToAdd;


    public List<int> numbersQuestions;
    /// <summary>
    /// Moved to each room's entry point, with y fixed at -5.74 for every room.
    /// </summary>
    public GameObject Player;
    /// <summary>
    /// Room index drawn in pressed(); it is the value taken from a numbers list, not its position
    /// in that list.
    /// </summary>
    int rand;
    /// <summary>
    /// Hidden after a node is chosen.
    /// </summary>
    public GameObject MapUI;


    public Sprite enem;
    public Sprite boss;
    public Sprite minboss;
    public Sprite Shop;
    public Sprite Question;
    /// <summary>
    /// chest is shown on the home node at the start, while treasure nodes use crystal.
    /// </summary>
    public Sprite chest;
    /// <summary>
    /// Marks nodes that are passed or were just chosen.
    /// </summary>
    public Sprite cross;

    public Sprite crystal;
    public int min;
    public int max;

    /// <summary>
    /// Start node: it never becomes an enemy room, links to rows a, b and c of the next column, and
    /// is stored in pastBTN so the first click locks it.
    /// </summary>
    public bool homeland;
    
    


    int range;

    public int prev;

    /// <summary>
    /// Saves or restores this node's room type, keyed by GameObject name plus row; runs from Start
    /// through Invoke only for nodes at or ahead of roomnum.
    /// </summary>
    void SetSprites()
    {

        // A "new" value of 0 (also what GetInt returns for a missing key) takes the type from the
        // inspector flags and saves it. A value of 1 reads it back, and any other value changes
        // nothing.
        if (PlayerPrefs.GetInt("new") == 0)
        {

            if (ShopB)
            {
                thsimg.sprite = Shop;
                // Example: a node named "Point3" in row "b" saves under the key "Point3b".
                PlayerPrefs.SetString(gameObject.transform.name + row, "ShopB");
            }

            if (miniBossB)

            {
                thsimg.sprite = minboss;
                PlayerPrefs.SetString(gameObject.transform.name + row, "miniBossB");
            }
            if (QuestionB)

            {
                thsimg.sprite = Question;
                PlayerPrefs.SetString(gameObject.transform.name + row, "QuestionB");
            }
            // Treasure is checked last, so when it is set together with another flag, both the
            // sprite and the saved string end as treasure.
            if (TreasureB)

            {
                thsimg.sprite = crystal;
                PlayerPrefs.SetString(gameObject.transform.name + row, "TreasureB");
            }

            // BossB saves nothing and sets no sprite here. homeland is excluded, so the home node
            // keeps its chest sprite and never becomes an enemy room.
            if (!BossB &&
                !ShopB &&
                !TreasureB &&
                !miniBossB &&
                !QuestionB &&
                !homeland)
            {
                // No sprite is set for EnB here; the enemy sprite comes from activatebtn.
                EnB = true;
                PlayerPrefs.SetString(gameObject.transform.name + row, "EnB");
            }

        }

        // Sets only the flag named by the saved string. A missing key reads as an empty string and
        // sets nothing, and flags already true from the inspector stay true.
        if (PlayerPrefs.GetInt("new") == 1)
        {
            if (PlayerPrefs.GetString(gameObject.transform.name + row) == "ShopB")
            {

                thsimg.sprite = Shop;
                ShopB = true;
            }

            if (PlayerPrefs.GetString(gameObject.transform.name + row) == "miniBossB")

            {
                thsimg.sprite = minboss;
                miniBossB = true;

            }
            if (PlayerPrefs.GetString(gameObject.transform.name + row) == "QuestionB")

            {
                thsimg.sprite = Question;
                QuestionB = true;
            }
            if (PlayerPrefs.GetString(gameObject.transform.name + row) == "TreasureB")

            {
                thsimg.sprite = crystal;
                TreasureB = true;
            }
            if (PlayerPrefs.GetString(gameObject.transform.name + row) == "EnB")

            {
                EnB = true;
            }
        }
    }

    private void OnApplicationQuit()
    {
     

    }

    /// <summary>
    /// Links the node to the next column, then sets its look and clickability from st1.roomnum.
    /// </summary>
    void Start()
    {

       
        for (int i = 0; i < st3.st2.Length; i++)
        {

        

            // Picks nodes exactly one column ahead (a nomer difference of 1) on the same row and
            // way.
            if (st3.st2[i].nomer - nomer == 1 && st3.st2[i].row == row&& st3.st2[i].way==way)
            {

                if (nextBTN == null)
                {
                    nextBTN = st3.travelpoints[i].GetComponent<Button>();
                }

                if (nextBTN != null)
                {
                    nextBTN2 = st3.travelpoints[i].GetComponent<Button>();
                }
                if (nextBTN2 != null)
                {
                    nextBTN3 = st3.travelpoints[i].GetComponent<Button>();
                }

              
            }
            // For the home node, each next-column node on the same way fills the slot for its row:
            // a goes to nextBTN, b to nextBTN2, c to nextBTN3. Other rows are not linked.
            if (st3.st2[i].nomer - nomer == 1 && homeland==true && st3.st2[i].way == way)
            {

            

                if (st3.st2[i].row == "a")
                {
                    nextBTN = st3.travelpoints[i].GetComponent<Button>();
                }

                if (st3.st2[i].row == "b")
                {
                    nextBTN2 = st3.travelpoints[i].GetComponent<Button>();
                }
                if (st3.st2[i].row == "c")
                {
                    nextBTN3 = st3.travelpoints[i].GetComponent<Button>();
                }

               
            }

        }




        // Passed node, shown as a locked cross. Example: with roomnum 3, nodes with nomer 0 to 2
        // are locked here.
        if (nomer < st1.roomnum)
        {

            GetComponent<Button>().targetGraphic = thsimg;
            GetComponent<Button>().interactable = false;
            GetComponent<Animator>().enabled = false;
            thsimg.sprite = cross;

        }


        // Invoke finds the method by its name string, so renaming SetSprites breaks this call
        // without a compile error.
        if (nomer >= st1.roomnum)
        {
            Invoke("SetSprites", 0.6f);
        }



        // Only the column equal to roomnum is unlocked here; nodes further ahead keep their
        // current interactable state.
        if (nomer == st1.roomnum)
        {
            GetComponent<Animator>().enabled = true;
            GetComponent<Button>().interactable = true;

        }

        // At the very start the home node is clickable and shows the chest; SetSprites keeps this
        // sprite because it sets none for a homeland node without a type flag.
        if (homeland && st1.roomnum == 0)
        {
            GetComponent<Animator>().enabled = true;
            GetComponent<Button>().interactable = true;
            thsimg.sprite = chest;
        }





        // Done for every node, so the button's state tints act on thsimg.
        GetComponent<Button>().targetGraphic = thsimg;


        if (homeland)
        {
            // Registers the home node as the previous step, so the first pressed() locks it.
            TraelHelper.pastBTN = GetComponent<Button>();
        }
        


    }



    /// <summary>
    /// Makes the node clickable and shows its type sprite. EnB is checked last, so it wins over any
    /// other set flag; a node with no flag, or only BossB, keeps its current sprite.
    /// </summary>
    public void activatebtn()
    {
        

        GetComponent<Button>().interactable = true;
        GetComponent<Animator>().enabled = true;


        if (ShopB)
        {
            thsimg.sprite = Shop;
        }

        if (miniBossB)

        {
            thsimg.sprite = minboss;
        }
        if (QuestionB)
        {
            thsimg.sprite = Question;
        }
        if (TreasureB)
        {
            thsimg.sprite = crystal;
        }
        if (EnB)
        {
            thsimg.sprite = enem;
        }

    }







    /// <summary>
    /// Gives the node the same locked cross look that Start gives passed nodes.
    /// </summary>
    public void disbtn()
    {
       
        thsimg.sprite = cross;
        GetComponent<Button>().targetGraphic = thsimg;
        GetComponent<Button>().interactable = false;
        GetComponent<Animator>().enabled = false;


    }






    void Update()
    {

    }





    /// <summary>
    /// Click handler. Order matters: roomnum is advanced first, so the treasure tier and
    /// st2.roomnumb see the new value. Old room objects are destroyed before new ones spawn. The
    /// previous step's buttons are locked before the next column is unlocked, because pastBTN may
    /// point at this node.
    /// </summary>
    public void pressed()
    {

        st2.GameText.enabled = true;
        TraelHelper.firstchoice = true;
        st1.nowrow = row; 
        // Example: with roomnum 5, clicking a node in column 5 makes it 6, the column Start treats
        // as current on the next load.
        st1.roomnum += 1;
        WingedDoomScr.nearbird = false;
        st2.roomnumb = st1.roomnum;

        if (TraelHelper.RoomStf.Count > 0)
        {
            // Walks backwards so RemoveAt never shifts an entry still to be visited; both lists
            // end empty.
            for (int i = TraelHelper.RoomStf.Count - 1; i >= 0; i--)
            {
                Destroy(TraelHelper.RoomStf[i]);
                TraelHelper.RoomStf.RemoveAt(i);
            }
        }


        if (TraelHelper.RoomEn.Count > 0)
        {
            for (int i = TraelHelper.RoomEn.Count - 1; i >= 0; i--)
            {
                Destroy(TraelHelper.RoomEn[i]);
                TraelHelper.RoomEn.RemoveAt(i);
            }
        }

        // For an enemy room, each active area flag picks an unused room index from its helper list
        // and removes it, so a room is not repeated in a run. An empty list makes Random.Range(0,
        // 0) return 0, and indexing the empty list then throws. The previous room's treasure
        // interior, question events and trader are hidden first.
        if (EnB)
        {
            TreasInterior.SetActive(false);
            TraderToAdd[0].SetActive(false);
            for (int i = 0; i < QuestionToAdd.Length; i++)
            {
                QuestionToAdd[i].SetActive(false);
            }
            // The player enters 3.5 left and 3.5 forward of the room origin; roompos marks a point
            // 8 forward of it.
            if (Selo)
            {
                // Example: with numbersSelo [0, 2, 5], a draw of 1 gives rand 2, so SeloRoom[2] is
                // used and Remove by value leaves [0, 5].
                rand = st1.numbersSelo[UnityEngine.Random.Range(0, st1.numbersSelo.Count)];
                Player.transform.position = new Vector3(SeloRoom[rand].transform.position.x - 3.5f, -5.74f, SeloRoom[rand].transform.position.z + 3.5f);
                TraelHelper.roompos = new Vector3(SeloRoom[rand].transform.position.x, -5.5f, SeloRoom[rand].transform.position.z + 8f);
                st1.numbersSelo.Remove(rand);
                // Enemy i spawns at enemsplace[i] with a random prefab; the int Random.Range
                // excludes its upper bound, so every index of EnemToAdd can be drawn.
                for (int i = 0; i < NumberOfEnemies; i++)
                {
                    EnemyHolder EH = SeloRoom[rand].GetComponent<EnemyHolder>();

                    GameObject enemy = Instantiate(EnemToAdd[UnityEngine.Random.Range(0, EnemToAdd.Length)], EH.enemsplace[i].position, Quaternion.Euler(270, 0, 0));
                    TraelHelper.RoomEn.Add(enemy);
                }

                // Each area sets its own DonDestr field to 1 after its room is built.
                DonDestr.ac51 = 1;
            }


            if (City)
            {
                rand = st1.numbersCity[UnityEngine.Random.Range(0, st1.numbersCity.Count)];
                Player.transform.position = new Vector3(CityRoom[rand].transform.position.x - 3.5f, -5.74f, CityRoom[rand].transform.position.z + 3.5f);
                TraelHelper.roompos = new Vector3(CityRoom[rand].transform.position.x, -5.5f, CityRoom[rand].transform.position.z + 8f);
                st1.numbersCity.Remove(rand);
                for (int i = 0; i < NumberOfEnemies; i++)
                {
                    EnemyHolder EH = CityRoom[rand].GetComponent<EnemyHolder>();

                    GameObject enemy = Instantiate(EnemToAdd[UnityEngine.Random.Range(0, EnemToAdd.Length)], EH.enemsplace[i].position, Quaternion.Euler(270, 0, 0));
                    TraelHelper.RoomEn.Add(enemy);
                }
                DonDestr.ac19 = 1;
            }

            if (Inside)
            {
                rand = st1.numbersInside[UnityEngine.Random.Range(0, st1.numbersInside.Count)];
                Player.transform.position = new Vector3(InsideRoom[rand].transform.position.x - 3.5f, -5.74f, InsideRoom[rand].transform.position.z + 3.5f);
                TraelHelper.roompos = new Vector3(InsideRoom[rand].transform.position.x, -5.5f, InsideRoom[rand].transform.position.z + 8f);
                st1.numbersInside.Remove(rand);
                for (int i = 0; i < NumberOfEnemies; i++)
                {
                    EnemyHolder EH = InsideRoom[rand].GetComponent<EnemyHolder>();

                    GameObject enemy = Instantiate(EnemToAdd[UnityEngine.Random.Range(0, EnemToAdd.Length)], EH.enemsplace[i].position, Quaternion.Euler(270, 0, 0));
                    TraelHelper.RoomEn.Add(enemy);
                }
                DonDestr.ac52 = 1;
            }

            if (Wood)
            {
                rand = st1.numbersWood[UnityEngine.Random.Range(0, st1.numbersWood.Count)];
                Player.transform.position = new Vector3(WoodRoom[rand].transform.position.x - 3.5f, -5.74f, WoodRoom[rand].transform.position.z + 3.5f);
                TraelHelper.roompos = new Vector3(WoodRoom[rand].transform.position.x, -5.5f, WoodRoom[rand].transform.position.z + 8f);
                st1.numbersWood.Remove(rand);
                for (int i = 0; i < NumberOfEnemies; i++)
                {
                    EnemyHolder EH = WoodRoom[rand].GetComponent<EnemyHolder>();

                    GameObject enemy = Instantiate(EnemToAdd[UnityEngine.Random.Range(0, EnemToAdd.Length)], EH.enemsplace[i].position, Quaternion.Euler(270, 0, 0));
                    TraelHelper.RoomEn.Add(enemy);
                }
                DonDestr.ac53 = 1;
                Debug.Log(DonDestr.ac53);

            }

            if (Swamp)
            {
                rand = st1.numbersSwamp[UnityEngine.Random.Range(0, st1.numbersSwamp.Count)];
                Player.transform.position = new Vector3(SwampRoom[rand].transform.position.x - 3.5f, -5.74f, SwampRoom[rand].transform.position.z + 3.5f);
                TraelHelper.roompos = new Vector3(SwampRoom[rand].transform.position.x, -5.5f, SwampRoom[rand].transform.position.z + 8f);
                st1.numbersSwamp.Remove(rand);

                for (int i = 0; i < NumberOfEnemies; i++)
                {
                    EnemyHolder EH = SwampRoom[rand].GetComponent<EnemyHolder>();

                    GameObject enemy = Instantiate(EnemToAdd[UnityEngine.Random.Range(0, EnemToAdd.Length)], EH.enemsplace[i].position, Quaternion.Euler(270, 0, 0));
                    TraelHelper.RoomEn.Add(enemy);
                }
                DonDestr.ac9= 1;
            }

            if (Burned)
            {
                rand = st1.numbersBurned[UnityEngine.Random.Range(0, st1.numbersBurned.Count)];
                Player.transform.position = new Vector3(BurnedRoom[rand].transform.position.x - 3.5f, -5.74f, BurnedRoom[rand].transform.position.z + 3.5f);
                TraelHelper.roompos = new Vector3(BurnedRoom[rand].transform.position.x, -5.5f, BurnedRoom[rand].transform.position.z + 8f);
                st1.numbersBurned.Remove(rand);
                for (int i = 0; i < NumberOfEnemies; i++)
                {
                    EnemyHolder EH = BurnedRoom[rand].GetComponent<EnemyHolder>();

                    GameObject enemy = Instantiate(EnemToAdd[UnityEngine.Random.Range(0, EnemToAdd.Length)], EH.enemsplace[i].position, Quaternion.Euler(270, 0, 0));
                    TraelHelper.RoomEn.Add(enemy);
                }
                DonDestr.ac18 = 1;
            }

            if (Snow)
            {
                rand = st1.numbersSnow[UnityEngine.Random.Range(0, st1.numbersSnow.Count)];
                Player.transform.position = new Vector3(SnowRoom[rand].transform.position.x - 3.5f, -5.74f, SnowRoom[rand].transform.position.z + 3.5f);
                TraelHelper.roompos = new Vector3(SnowRoom[rand].transform.position.x, -5.5f, SnowRoom[rand].transform.position.z + 8f);
                st1.numbersSnow.Remove(rand);
                for (int i = 0; i < NumberOfEnemies; i++)
                {
                    EnemyHolder EH = SnowRoom[rand].GetComponent<EnemyHolder>();

                    GameObject enemy = Instantiate(EnemToAdd[UnityEngine.Random.Range(0, EnemToAdd.Length)], EH.enemsplace[i].position, Quaternion.Euler(270, 0, 0));
                    TraelHelper.RoomEn.Add(enemy);
                }
                DonDestr.ac17 = 1;
            }

            if (Spring)
            {
                rand = st1.numbersSpring[UnityEngine.Random.Range(0, st1.numbersSpring.Count)];
                Player.transform.position = new Vector3(SpringRoom[rand].transform.position.x - 3.5f, -5.74f, SpringRoom[rand].transform.position.z + 3.5f);
                TraelHelper.roompos = new Vector3(SpringRoom[rand].transform.position.x, -5.5f, SpringRoom[rand].transform.position.z + 8f);
                st1.numbersSpring.Remove(rand);
                for (int i = 0; i < NumberOfEnemies; i++)
                {
                    EnemyHolder EH = SpringRoom[rand].GetComponent<EnemyHolder>();

                    GameObject enemy = Instantiate(EnemToAdd[UnityEngine.Random.Range(0, EnemToAdd.Length)], EH.enemsplace[i].position, Quaternion.Euler(270, 0, 0));
                    TraelHelper.RoomEn.Add(enemy);
                }
                DonDestr.ac2 = 1;
            }

            // When several area flags are set, every branch runs and spawns enemies, and the
            // player ends in the last room handled, here Ost.
            if (Ost)
            {
                rand = st1.numbersOst[UnityEngine.Random.Range(0, st1.numbersOst.Count)];
                Player.transform.position = new Vector3(OstRoom[rand].transform.position.x - 3.5f, -5.74f, OstRoom[rand].transform.position.z + 3.5f);
                TraelHelper.roompos = new Vector3(OstRoom[rand].transform.position.x, -5.5f, OstRoom[rand].transform.position.z + 8f);
                st1.numbersOst.Remove(rand);
                for (int i = 0; i < NumberOfEnemies; i++)
                {
                    EnemyHolder EH = OstRoom[rand].GetComponent<EnemyHolder>();

                    GameObject enemy = Instantiate(EnemToAdd[UnityEngine.Random.Range(0, EnemToAdd.Length)], EH.enemsplace[i].position, Quaternion.Euler(270, 0, 0));
                    TraelHelper.RoomEn.Add(enemy);
                }
                DonDestr.ac54 = 1;
            }

        }

        if (!EnB)
        {






            // uroven picks the home anchor: an empty value or "one" gives HomeWinter, "two"
            // HomeSummer, "three" HomeOffSeas, "four" HomeFrozen. Any other value leaves Player
            // and roompos unchanged.
            if (homeland)
            {




                if (PlayerPrefs.GetString("uroven")=="")
                {
                    Player.transform.position = new Vector3(HomeWinter.transform.position.x-2f, -5.74f, HomeWinter.transform.position.z+10f);
                    TraelHelper.roompos = new Vector3(HomeWinter.transform.position.x, -5.5f, HomeWinter.transform.position.z +8);
                }
                if (PlayerPrefs.GetString("uroven") == "one")
                {
                    Player.transform.position = new Vector3(HomeWinter.transform.position.x-2f, -5.74f, HomeWinter.transform.position.z+10f);
                    TraelHelper.roompos = new Vector3(HomeWinter.transform.position.x, -5.5f, HomeWinter.transform.position.z +8);
                }

                if (PlayerPrefs.GetString("uroven") == "two")
                {
                    Player.transform.position = new Vector3(HomeSummer.transform.position.x-2f, -5.74f, HomeSummer.transform.position.z + 10f);
                    TraelHelper.roompos = new Vector3(HomeSummer.transform.position.x, -5.5f, HomeSummer.transform.position.z + 8);
                }

                if (PlayerPrefs.GetString("uroven") == "three")
                {
                    Player.transform.position = new Vector3(HomeOffSeas.transform.position.x -2f, -5.74f, HomeOffSeas.transform.position.z + 10f);
                    TraelHelper.roompos = new Vector3(HomeOffSeas.transform.position.x, -5.5f, HomeOffSeas.transform.position.z +8);
                }

                if (PlayerPrefs.GetString("uroven") == "four")
                {
                    Player.transform.position = new Vector3(HomeFrozen.transform.position.x-2f, -5.74f, HomeFrozen.transform.position.z + 10f);
                    TraelHelper.roompos = new Vector3(HomeFrozen.transform.position.x, -5.5f, HomeFrozen.transform.position.z +8);
                }


            }





            // There are three chests at fixed world positions, and the second one is marked as a
            // weapon chest. The tier follows roomnum: below 6, 6 to 11, and 12 and up.
            if (TreasureB)
            {
                // The player stands 2.5 left and 11 forward of EmptyTreas, but the chests spawn at
                // fixed world coordinates, so moving EmptyTreas does not move them.
                Player.transform.position = new Vector3(EmptyTreas.transform.position.x-2.5f, -5.74f, EmptyTreas.transform.position.z+11f);
                TraelHelper.roompos = new Vector3(EmptyTreas.transform.position.x, -5.5f, EmptyTreas.transform.position.z + 8);
                TreasInterior.SetActive(true);
                GameObject box = Instantiate(itembox, new Vector3(-42.4f, -5.75f, -231.4f), Quaternion.Euler(0, 0, 180));
                GameObject box2 = Instantiate(itembox, new Vector3(-43.4f, -5.75f, -231.4f), Quaternion.Euler(0, 0, 180));
                GameObject box3 = Instantiate(itembox, new Vector3(-42.4f, -5.75f, -228f), Quaternion.Euler(0, 0, 180));
                sundukScr SS = box.GetComponent<sundukScr>();
                sundukScr SS2 = box2.GetComponent<sundukScr>();
                sundukScr SS3 = box3.GetComponent<sundukScr>();
                SS2.weapon = true;
                // roomnum was already advanced: a click when it was 5 gives 6 and tier2, and a
                // click when it was 11 gives 12 and tier3.
                if (st1.roomnum < 6)
                {
                    SS.tier1 = true;
                    SS2.tier1 = true;
                    SS3.tier1 = true;
                }
                if (st1.roomnum >= 6 && st1.roomnum < 12)
                {
                    SS.tier2 = true;
                    SS2.tier2 = true;
                    SS3.tier2 = true;
                }
                if (st1.roomnum >= 12)
                {
                    SS.tier3 = true;
                    SS2.tier3 = true;
                    SS3.tier3 = true;
                }
            }
            // Each interior is shown only while its node is active and hidden otherwise (enemy
            // rooms hide them above), so an interior from the previous room does not stay visible.
            if (!TreasureB)
            {
                TreasInterior.SetActive(false);
            }


            if (QuestionB)
            {
                // Unlike the other rooms, no x offset is applied here.
                Player.transform.position = new Vector3(EmptyQuest.transform.position.x, -5.74f, EmptyQuest.transform.position.z + 11f);
                TraelHelper.roompos = new Vector3(EmptyQuest.transform.position.x, -5.5f, EmptyQuest.transform.position.z + 8);
                // One random question event is shown; the events shown earlier are turned off first.
                for (int i = 0; i < QuestionToAdd.Length; i++)
                {
                    QuestionToAdd[i].SetActive(false);
                }
                QuestionToAdd[UnityEngine.Random.Range(0, QuestionToAdd.Length)].SetActive(true);
            }
            if (!QuestionB)
            {
                for (int i = 0; i < QuestionToAdd.Length; i++)
                {
                    QuestionToAdd[i].SetActive(false);
                }
            }

            // Shows TraderToAdd[0] at EmptyTrade; every other room hides it.
            if (ShopB)
            {
                Player.transform.position = new Vector3(EmptyTrade.transform.position.x-2f, -5.74f, EmptyTrade.transform.position.z + 10f);
                TraelHelper.roompos = new Vector3(EmptyTrade.transform.position.x, -5.5f, EmptyTrade.transform.position.z + 8);
                TraderToAdd[0].SetActive(true);
            }
            if (!ShopB)
            {
                TraderToAdd[0].SetActive(false);
            }

            if (miniBossB)
            {
                Player.transform.position = new Vector3(EmptyBoss.transform.position.x, -5.74f, EmptyBoss.transform.position.z + 3.5f);
                TraelHelper.roompos = new Vector3(EmptyBoss.transform.position.x, -5.5f, EmptyBoss.transform.position.z + 8);

                // The pool is chosen by the node's column, not roomnum: nomer 9 draws from
                // MiniBossesToAdd1, nomer 10 from MiniBossesToAdd2. The mini-boss joins RoomEn, so
                // the next click destroys it.
                if (nomer<10)
                {
                    GameObject enemy = Instantiate(MiniBossesToAdd1[UnityEngine.Random.Range(0, MiniBossesToAdd1.Length)], TraelHelper.roompos, Quaternion.Euler(270, 0, 0));
                    TraelHelper.RoomEn.Add(enemy);
                }
                if (nomer >=10)
                {
                    GameObject enemy = Instantiate(MiniBossesToAdd2[UnityEngine.Random.Range(0, MiniBossesToAdd2.Length)], TraelHelper.roompos, Quaternion.Euler(270, 0, 0));
                    TraelHelper.RoomEn.Add(enemy);
                }

            }

            // Uses the same EmptyBoss anchor as the mini-boss room; a uroven value outside the
            // four handled spawns no boss.
            if (BossB)
            {
                Player.transform.position = new Vector3(EmptyBoss.transform.position.x, -5.74f, EmptyBoss.transform.position.z + 3.5f);
                TraelHelper.roompos = new Vector3(EmptyBoss.transform.position.x, -5.5f, EmptyBoss.transform.position.z + 8);

                // The boss index follows "uroven": "one" to "four" map to BossesToAdd 0 to 3. An
                // empty value is handled as "one", as homeland does.
                if (PlayerPrefs.GetString("uroven") == "one" || PlayerPrefs.GetString("uroven") == "")
                {
                    GameObject enemy = Instantiate(BossesToAdd[0], TraelHelper.roompos, Quaternion.Euler(270, 0, 0));
                    TraelHelper.RoomEn.Add(enemy);
                }

                if (PlayerPrefs.GetString("uroven") == "two")
                {
                    GameObject enemy = Instantiate(BossesToAdd[1], TraelHelper.roompos, Quaternion.Euler(270, 0, 0));
                    TraelHelper.RoomEn.Add(enemy);
                }

                if (PlayerPrefs.GetString("uroven") == "three")
                {
                    GameObject enemy = Instantiate(BossesToAdd[2], TraelHelper.roompos, Quaternion.Euler(270, 0, 0));
                    TraelHelper.RoomEn.Add(enemy);
                }


                if (PlayerPrefs.GetString("uroven") == "four")
                {
                    GameObject enemy = Instantiate(BossesToAdd[3], TraelHelper.roompos, Quaternion.Euler(270, 0, 0));
                    TraelHelper.RoomEn.Add(enemy);
                }
            }

        }
   

        // The chosen node is marked with the cross and locked.
        thsimg.sprite = cross;
        GetComponent<Button>().targetGraphic = thsimg;
        GetComponent<Button>().interactable = false;
        GetComponent<Animator>().enabled = false;

        // The chosen node also gets a fixed local scale of (3, 8, 0.1).
        transform.localScale = new Vector3(3, 8f, 0.1f);
        // Closes the map: st2.mapn is cleared and MapUI hidden.
        st2.mapn = false;
        MapUI.SetActive(false);



        st9.place();
        
        // The pastBTN slots hold the buttons unlocked by the previous click, or the home node at
        // the start, including this one and those not taken; all are locked and their animation
        // stopped.
        if (TraelHelper.pastBTN != null)
        {
            TraelHelper.pastBTN.interactable = false;
            TraelHelper.pastBTN.GetComponent<Animator>().enabled = false;
        }
        if (TraelHelper.pastBTN2 != null)
        {
            TraelHelper.pastBTN2.interactable = false;
            TraelHelper.pastBTN2.GetComponent<Animator>().enabled = false;
        }
        if (TraelHelper.pastBTN3 != null)
        {
            TraelHelper.pastBTN3.interactable = false;
            TraelHelper.pastBTN3.GetComponent<Animator>().enabled = false;
        }
        if (TraelHelper.pastBTN4 != null)
        {
            TraelHelper.pastBTN4.interactable = false;
            TraelHelper.pastBTN4.GetComponent<Animator>().enabled = false;
        }


        // Unlocks the next column and stores it back in the pastBTN slots. A slot whose nextBTN is
        // null keeps its old button, which is already locked.
        if (nextBTN != null)
        {
            nextBTN.GetComponent<Animator>().enabled = true;
            nextBTN.interactable = true;
            TraelHelper.pastBTN = nextBTN;
        }
        if (nextBTN2 != null)
        {
            nextBTN2.GetComponent<Animator>().enabled = true;
            nextBTN2.interactable = true;
            TraelHelper.pastBTN2 = nextBTN2;
        }
        if (nextBTN3 != null)
        {
            nextBTN3.GetComponent<Animator>().enabled = true;
            nextBTN3.interactable = true;
            TraelHelper.pastBTN3 = nextBTN3;
        }
        // Start never fills nextBTN4, so this slot acts only when it already holds a button.
        if (nextBTN4 != null)
        {
            nextBTN4.GetComponent<Animator>().enabled = true;
            nextBTN4.interactable = true;
            TraelHelper.pastBTN4 = nextBTN4;
        }
    }
}
