/*
 * Keeps run-wide state for the travel scene. Awake restores the score and bosses killed and, when
 * a save is marked present, the room number; OnApplicationQuit writes score and room back to
 * PlayerPrefs. Start turns on one of four route objects for the chosen level. Update shows the map
 * after the first room and keeps the static danger flag in step with the static RoomEn list. The
 * static fields are shared by every script that reads this class, not held per instance.
 */
using UnityEngine;
using System.Collections.Generic;
using Colorful;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class TraelHelper : MonoBehaviour {
    public Grayscale ef1;
    public Glitch ef2;
    public GameObject WingedDoomMap, rut1, rut2, rut3, rut4;
    public static float score;
    public static int treasnum;
    public static Vector3 roompos;
    public static List<GameObject> RoomStf = new List<GameObject>(), RoomEn = new List<GameObject>();
    public static Button pastBTN, pastBTN2, pastBTN3, pastBTN4;
    public int roomnum; 
    public string nowrow;
    public static int BossesKilled;
    public List<int> numbersSelo= new List<int>() {0, 1, 2,3, 4, 5, 6, 7, 8,9, 10,11 };
    public List<int> numbersWood = new List<int>() { 0, 1, 2, 3, 4, 5, 6, 7, 8 };
    public List<int> numbersSnow = new List<int>() { 0, 1, 2, 3, 4, 5, 6, 7, 8 };
    public List<int> numbersSwamp = new List<int>() { 0, 1, 2, 3, 4, 5, 6, 7, 8 };
    public List<int> numbersSpring = new List<int>() { 0, 1, 2, 3, 4, 5, 6, 7, 8 };
    public List<int> numbersCity = new List<int>() { 0, 1, 2, 3, 4, 5, 6, 7, 8 };
    public List<int> numbersBurned = new List<int>() { 0, 1, 2, 3, 4, 5, 6, 7, 8 };
    public List<int> numbersInside = new List<int>() { 0, 1, 2, 3, 4, 5, 6, 7, 8 };
    public List<int> numbersOst = new List<int>() { 0, 1, 2, 3, 4, 5, 6, 7, 8 };
    public static bool danger;
    public static int numb;
    public int mapnumber;
    public static bool firstchoice;
    public MyChar2 st2;
    void Awake()
    {
        score = PlayerPrefs.GetFloat("scorePR");
        BossesKilled = PlayerPrefs.GetInt("BossesKilledPR");
        mapnumber = BossesKilled;
        // A value of 1 marks an existing save; RetrySave writes 0 on game over.
        if (PlayerPrefs.GetInt("new") == 1)
        {
            if (PlayerPrefs.GetInt("roomnumPR") > 0)
            {
                roomnum = PlayerPrefs.GetInt("roomnumPR");
                // roomnumb is kept one below roomnum, so a stored 4 gives roomnum 4 and roomnumb
                // 3.
                st2.roomnumb = roomnum - 1;
            }
            danger = true;
        }
    }
    public void RetrySave()// эта функция вызывается при Game over. Она обнуляет значение, указывающее, что сохранение уже есть.
    {
        PlayerPrefs.SetInt("new", 0);
    }
    void OnApplicationQuit()//сохраняем счёт и номер комнаты при выходе из игры.
    {
        PlayerPrefs.SetFloat("scorePR", score);
        // Stores one less than the current room, and Awake loads that back as roomnum: leaving in
        // room 5 saves 4, and the next Awake starts at roomnum 4.
        PlayerPrefs.SetInt("roomnumPR", roomnum-1);
    }
    void Start()
    {
        //если уровень не выбран(нажали кнопку чтобы продолжить сохранение)
        if(PlayerPrefs.GetString("uroven")=="")
        {
            rut2.SetActive(true);
        }
        if (PlayerPrefs.GetString("uroven") == "one")
        {
            rut1.SetActive(true);
        }
        if (PlayerPrefs.GetString("uroven") == "two")
        {
            rut2.SetActive(true);
        }
        if (PlayerPrefs.GetString("uroven") == "three")
        {
            rut3.SetActive(true);
        }
        if (PlayerPrefs.GetString("uroven") == "four")
        {
            rut4.SetActive(true);
            // Only the fourth level also turns on the grayscale and glitch effects.
            ef1.enabled = true;
            ef2.enabled = true;
        }
        // With no save, danger starts true here; when a save exists, Awake sets it instead.
        if (PlayerPrefs.GetInt("new")==0)
        {
            danger = true;
        }
    }
    void Update()
    {
        if (roomnum > 1)//если вторая комната, то появится карта
        {
            WingedDoomMap.SetActive(true);
        }
        if (roomnum <= 1)//если это первая комната, то карта скроется(нужно для проверки сохранения в меню, т.е. чтобы карты не было)
        {
            WingedDoomMap.SetActive(false);
        }
        // danger turns false only once the enemy list is empty and firstchoice is set. With an
        // empty list and firstchoice false it keeps its last value.
        if(RoomEn.Count == 0 && firstchoice)
        {
            danger = false;
        }
        if(RoomEn.Count!=0)
        {
            danger = true;
        }
    }
}
