/*
 * Drives the main menu from PlayerPrefs. Awake reads slava and defaults the language to "eng". If
 * a save has "new" at 1, Start shows the continue panel with a localized class name and level.
 * Buttons toggle fixed sets of panels. Class buttons store "class" and open the level list, and
 * level buttons store "uroven". StartM and Chars load build index 1. DeleteVilazk clears perk keys
 * so a new character can be made.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class menuscr : MonoBehaviour
{
    public GameObject startGB;
    public GameObject optionGB;
    public GameObject CharsGB;
    public GameObject StrelokGB;
    public GameObject FighterGB;
    public GameObject VorGB;
    public GameObject Ko4kaGB;
    public GameObject BackGB;
    public GameObject urovni;
    public GameObject logo;
    /// <summary>
    /// Read from "slavaPR" in Awake and written back unchanged by DeleteVilazk, so clearing a save
    /// keeps this value.
    /// </summary>
    public float slava;
    public Text SlavaTXT;
    public AudioSource click;
    public Text FighterT;
    public Text VorT;
    public Text Ko4kaT;
    public Text strelokT;

    public string[] diffs;
    public GameObject strGBF;
    public GameObject strGBK;
    public GameObject strGBV;
    public GameObject strGBS;

    public GameObject OstrGBF;
    public GameObject OstrGBK;
    public GameObject OstrGBV;
    public GameObject OstrGBS;
    /// <summary>
    /// Continue panel: shown by Start only when "new" is 1, hidden by DeleteVilazk.
    /// </summary>
    public GameObject vilazk;
    public GameObject LoadingGB;
    public Text charClass;
    public Text charLvl;
    void Awake()
    {
        slava=PlayerPrefs.GetFloat("slavaPR");
        // GetString gives an empty string for a missing key, so a first run gets "eng" here before
        // Start reads it.
        if ( PlayerPrefs.GetString("lang") == "" )
        {
            PlayerPrefs.SetString("lang","eng");
        }
    }

    /// <summary>
    /// Reloading build index 0 reruns Awake and Start, which is where the texts read "lang".
    /// </summary>
    public void SetEng()
    {
        PlayerPrefs.SetString("lang","eng");
        SceneManager.LoadScene(0);
    }
    public void SetRus()
    {
        PlayerPrefs.SetString("lang","rus");
        SceneManager.LoadScene(0);
    }

    /// <summary>
    /// Resets a save. "new" goes to 0, so Chars opens class selection again. slavaPR is rewritten
    /// with the value read in Awake, and each listed key plus "dodge" is set to 0. Keys not named
    /// here, such as "class", "lvlPR" and "uroven", keep their values.
    /// </summary>
    public void DeleteVilazk()
    {

        PlayerPrefs.SetInt("new",0);            
        PlayerPrefs.SetFloat("slavaPR",slava);
        //Attack 0
        PlayerPrefs.SetFloat("Attack", 0);
        //Attack (2) 0
        PlayerPrefs.SetFloat("Attack (2)", 0);
        //Attack (3) 0
        PlayerPrefs.SetFloat("Attack (3)", 0);
        //Bait 0
        PlayerPrefs.SetFloat("Bait", 0);
        //Blink 0
        PlayerPrefs.SetFloat("Blink", 0);
        //Charge 0
        PlayerPrefs.SetFloat("Charge", 0);
        //Dam 0
        PlayerPrefs.SetFloat("Dam", 0);
        //Defence 0
        PlayerPrefs.SetFloat("Defence", 0);
        //DogConnect 0
        PlayerPrefs.SetFloat("DogConnect", 0);
        //DogUron 0
        PlayerPrefs.SetFloat("DogUron", 0);
        //DoubleDamage 0
        PlayerPrefs.SetFloat("DoubleDamage", 0);
        //Fear 0
        PlayerPrefs.SetFloat("Fear", 0);
        //Fear1 0
        PlayerPrefs.SetFloat("Fear1", 0);
        //FireShot 0
        PlayerPrefs.SetFloat("FireShot", 0);
        //FlashBomb 0
        PlayerPrefs.SetFloat("FlashBomb", 0);
        //HpUp 0
        PlayerPrefs.SetFloat("HpUp", 0);
        //HpUp (1) 0
        PlayerPrefs.SetFloat("HpUp (1)", 0);
        //HpUp (2) 0
        PlayerPrefs.SetFloat("HpUp (2)", 0);
        //HpUp (3) 0
        PlayerPrefs.SetFloat("HpUp (3)", 0);
        //Impact 0
        PlayerPrefs.SetFloat("Impact", 0);
        //Impact (2) 0
        PlayerPrefs.SetFloat("Impact (2)", 0);
        //Regen 0
        PlayerPrefs.SetFloat("Regen", 0);
        //Regen (2) 0
        PlayerPrefs.SetFloat("Regen (2)", 0);
        //ShadowWalk 0
        PlayerPrefs.SetFloat("ShadowWalk", 0);
        //Speed 0  
        PlayerPrefs.SetFloat("Speed", 0);
        //Stealth 0
        PlayerPrefs.SetFloat("Stealth", 0);
        //Stels 0
        PlayerPrefs.SetFloat("Stels", 0);
        //StoneSkin 0
        PlayerPrefs.SetFloat("StoneSkin", 0);
        //StunCrit 0
        PlayerPrefs.SetFloat("StunCrit", 0);
        //Berserk 0
        PlayerPrefs.SetFloat("Berserk", 0);

        // Written separately from the named keys above, but also reset to 0.
        PlayerPrefs.SetFloat("dodge",0);
        vilazk.SetActive(false);
    }

    void Start()
    {
        // A missing "new" key reads as 0, so a first run shows no continue panel.
        if ( PlayerPrefs.GetInt("new") == 1 )
        {
            vilazk.SetActive(true);
            // A class outside the four leaves charClass unchanged, and a language other than eng
            // or rus leaves both texts unchanged.
            if ( PlayerPrefs.GetString("lang")=="eng" )
            {
                if ( PlayerPrefs.GetString("class") == "Fighter")
                {
                    charClass.text="Peasant";
                }
                if ( PlayerPrefs.GetString("class") == "Vor")
                {
                    charClass.text="Mafioso";
                }
                if ( PlayerPrefs.GetString("class") == "Strelok")
                {
                    charClass.text="Ranger";
                }
                if ( PlayerPrefs.GetString("class") == "Ko4ka")
                {
                    charClass.text="Erzhan";
                }
                // The level is stored as a float; 5 prints as "5lvl".
                charLvl.text=PlayerPrefs.GetFloat("lvlPR").ToString()+"lvl";
            }
            if ( PlayerPrefs.GetString("lang")=="rus" )
            {
                if ( PlayerPrefs.GetString("class") == "Fighter")
                {
                    charClass.text="Селянин";
                }
                if ( PlayerPrefs.GetString("class") == "Vor")
                {
                    charClass.text="Мафиозник";
                }
                if ( PlayerPrefs.GetString("class") == "Strelok")
                {
                    charClass.text="Дима";
                }
                if ( PlayerPrefs.GetString("class") == "Ko4ka")
                {
                    charClass.text="Ержан";
                }
                charLvl.text=PlayerPrefs.GetFloat("lvlPR").ToString()+" Уровень";
            }
        }
    }

    public void StartM()
    {
        // Shown before loading so the loading panel is visible while build index 1 loads.
        LoadingGB.SetActive(true);
        Application.LoadLevel(1);
    }

    public void clickS()
    {
        click.Play();
    }
    /// <summary>
    /// Each panel method sets a fixed on/off pattern instead of remembering the previous screen;
    /// here options and Back show, and the rest, including the logo, are hidden.
    /// </summary>
    public void OptionM()
    {
        optionGB.SetActive(true);
        startGB.SetActive(false);
        CharsGB.SetActive(false);
        VorGB.SetActive(false);
        FighterGB.SetActive(false);
        StrelokGB.SetActive(false);
        Ko4kaGB.SetActive(false);
        urovni.SetActive(false);
        BackGB.SetActive(true);
        logo.SetActive(false);
    }

    public void QuitM()
    {
        Application.Quit();
    }

    /// <summary>
    /// ur1 to ur4 store "one" to "four" under "uroven" and hide the menu panels; they load no scene
    /// themselves and leave the logo as it is.
    /// </summary>
    public void ur1()
    {
        PlayerPrefs.SetString("uroven","one");
        CharsGB.SetActive(false);
        startGB.SetActive(false);
        VorGB.SetActive(false);
        FighterGB.SetActive(false);
        StrelokGB.SetActive(false);
        optionGB.SetActive(false);
        urovni.SetActive(false);
        BackGB.SetActive(false);
        Ko4kaGB.SetActive(false);
    }
    public void ur2()
    {
        PlayerPrefs.SetString("uroven","two");
        CharsGB.SetActive(false);
        startGB.SetActive(false);
        VorGB.SetActive(false);
        FighterGB.SetActive(false);
        StrelokGB.SetActive(false);
        optionGB.SetActive(false);
        urovni.SetActive(false);
        BackGB.SetActive(false);
        Ko4kaGB.SetActive(false);
    }
    public void ur3()
    {
        PlayerPrefs.SetString("uroven","three");
        CharsGB.SetActive(false);
        startGB.SetActive(false);
        VorGB.SetActive(false);
        FighterGB.SetActive(false);
        StrelokGB.SetActive(false);
        optionGB.SetActive(false);
        urovni.SetActive(false);
        BackGB.SetActive(false);
        Ko4kaGB.SetActive(false);
    }
    public void ur4()
    {
        PlayerPrefs.SetString("uroven","four");
        CharsGB.SetActive(false);
        startGB.SetActive(false);
        VorGB.SetActive(false);
        FighterGB.SetActive(false);
        StrelokGB.SetActive(false);
        optionGB.SetActive(false);
        urovni.SetActive(false);
        BackGB.SetActive(false);
        Ko4kaGB.SetActive(false);
    }

    /// <summary>
    /// With "new" at 0, the default for a missing key, class selection opens. Otherwise build index
    /// 1 loads at once, skipping class and level choice.
    /// </summary>
    public void Chars()
    {
        if ( PlayerPrefs.GetInt("new") == 0 )
        {
            urovni.SetActive(false);
            CharsGB.SetActive(true);
            startGB.SetActive(false);
            VorGB.SetActive(false);
            FighterGB.SetActive(false);
            StrelokGB.SetActive(false);
            optionGB.SetActive(false);
            BackGB.SetActive(true);
        }
        else
        {
            SceneManager.LoadScene(1);
        }
    }

    public void Vor()
    {
        // Each class button stores one of the four values Start maps to display names. It then
        // hides all panels and opens urovni with Back available.
        PlayerPrefs.SetString("class","Vor");
        FighterGB.SetActive(false);
        startGB.SetActive(false);
        CharsGB.SetActive(false);
        VorGB.SetActive(false);
        StrelokGB.SetActive(false);
        Ko4kaGB.SetActive(false);
        optionGB.SetActive(false);
        urovni.SetActive(true);
        BackGB.SetActive(true);
    }

    public void Fighter()
    {
        PlayerPrefs.SetString("class","Fighter");
        FighterGB.SetActive(false);
        startGB.SetActive(false);
        CharsGB.SetActive(false);
        VorGB.SetActive(false);
        StrelokGB.SetActive(false);
        Ko4kaGB.SetActive(false);
        optionGB.SetActive(false);
        urovni.SetActive(true);
        BackGB.SetActive(true);
    }

    public void Strelok()
    {
        PlayerPrefs.SetString("class","Strelok");
        FighterGB.SetActive(false);
        startGB.SetActive(false);
        CharsGB.SetActive(false);
        VorGB.SetActive(false);
        StrelokGB.SetActive(false);
        Ko4kaGB.SetActive(false);
        optionGB.SetActive(false);
        urovni.SetActive(true);
        BackGB.SetActive(true);
    }

    public void Ko4ka()
    {
        PlayerPrefs.SetString("class","Ko4ka");
        FighterGB.SetActive(false);
        startGB.SetActive(false);
        CharsGB.SetActive(false);
        VorGB.SetActive(false);
        StrelokGB.SetActive(false);
        Ko4kaGB.SetActive(false);
        optionGB.SetActive(false);
        urovni.SetActive(true);
        BackGB.SetActive(true);
    }

    /// <summary>
    /// Returns to the start panel and logo from any screen. urovni is hidden too, so the saved
    /// class stays in PlayerPrefs, but the level is chosen again.
    /// </summary>
    public void Back()
    {
        startGB.SetActive(true);
        BackGB.SetActive(false);
        StrelokGB.SetActive(false);
        Ko4kaGB.SetActive(false);
        CharsGB.SetActive(false);
        VorGB.SetActive(false);
        FighterGB.SetActive(false);
        optionGB.SetActive(false);
        urovni.SetActive(false);
        logo.SetActive(true);
    }

}
