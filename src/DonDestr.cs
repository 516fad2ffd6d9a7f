/*
 * Keeps one persistent object that loads achievement flags and an effects value from PlayerPrefs,
 * polls the flags every frame, unlocks the matching Steam achievement and writes the flags back on
 * quit. Awake marks the object to survive scene loads and removes any later copy before it reads
 * prefs, so only the first copy loads the statics. Each check fires when its static flag is
 * exactly 1, or, for 32 to 47, when MyChar2.endgame is true and the static perk string matches. It
 * then sets a per-instance granted bool so it fires once per session. Start also unlocks one
 * achievement when the local clock falls in a fixed window.
 */
using UnityEngine;

public class DonDestr : MonoBehaviour
{
	private void Start()
	{
		appID = Steamworks.SteamUtils.GetAppID();
		m_GameID = new Steamworks.CGameID(Steamworks.SteamUtils.GetAppID());
		// The two date blocks together form one short window that runs over a month boundary: the
		// first needs the late days of one month, the second the first days of the next, both in a
		// single fixed year of the local clock (DateTime.Now, not UTC). The month tests exclude
		// each other, so at most one block runs per launch.
		if (System.DateTime.Now.Month == 4 && System.DateTime.Now.Day > 27 && System.DateTime.Now.Year == 2019)
		{
			// Nothing here remembers the unlock, so it is sent again on each launch that falls
			// inside the window; StoreStats sends it to Steam right away.
			Steamworks.SteamUserStats.SetAchievement("31");
			Steamworks.SteamUserStats.StoreStats();
			PlayerPrefs.SetFloat("ac31PR", DonDestr.ac31);
			Debug.Log("ac31");
		}
		// Same actions as the block above, for the opening days of the following month in the same
		// year.
		if (System.DateTime.Now.Month == 5 && System.DateTime.Now.Day < 6 && System.DateTime.Now.Year == 2019)
		{
			Steamworks.SteamUserStats.SetAchievement("31");
			Steamworks.SteamUserStats.StoreStats();
			PlayerPrefs.SetFloat("ac31PR", DonDestr.ac31);
			Debug.Log("ac31");
		}
	}

	/// <summary>
	/// Writes every flag that Awake loaded back under the same key it was read from, so values
	/// changed during play carry into the next run; Unity writes PlayerPrefs to disk at quit by
	/// default. A new flag needs a matching line here and in Awake with the key spelled
	/// identically, or it reads back as 0.
	/// </summary>
	private void OnApplicationQuit()
	{
		// effectsOFF shares this save path with the achievement flags under its own key.
		PlayerPrefs.SetFloat("effectsOFFPR", DonDestr.effectsOFF);
		PlayerPrefs.SetFloat("ac1PR", DonDestr.ac1);
		PlayerPrefs.SetFloat("ac2PR", DonDestr.ac2);
		PlayerPrefs.SetFloat("ac3PR", DonDestr.ac3);
		PlayerPrefs.SetFloat("ac4PR", DonDestr.ac4);
		PlayerPrefs.SetFloat("ac5PR", DonDestr.ac5);
		PlayerPrefs.SetFloat("ac6PR", DonDestr.ac6);
		PlayerPrefs.SetFloat("ac7PR", DonDestr.ac7);
		PlayerPrefs.SetFloat("ac8PR", DonDestr.ac8);
		PlayerPrefs.SetFloat("ac9PR", DonDestr.ac9);
		PlayerPrefs.SetFloat("ac10PR", DonDestr.ac10);
		PlayerPrefs.SetFloat("ac11PR", DonDestr.ac11);
		PlayerPrefs.SetFloat("ac12PR", DonDestr.ac12);
		PlayerPrefs.SetFloat("ac13PR", DonDestr.ac13);
		PlayerPrefs.SetFloat("ac14PR", DonDestr.ac14);
		PlayerPrefs.SetFloat("ac15PR", DonDestr.ac15);
		PlayerPrefs.SetFloat("ac16PR", DonDestr.ac16);
		PlayerPrefs.SetFloat("ac17PR", DonDestr.ac17);
		PlayerPrefs.SetFloat("ac18PR", DonDestr.ac18);
		PlayerPrefs.SetFloat("ac19PR", DonDestr.ac19);
		PlayerPrefs.SetFloat("ac21PR", DonDestr.ac21);
		PlayerPrefs.SetFloat("ac22PR", DonDestr.ac22);
		PlayerPrefs.SetFloat("ac23PR", DonDestr.ac23);
		PlayerPrefs.SetFloat("ac24PR", DonDestr.ac24);
		PlayerPrefs.SetFloat("ac25PR", DonDestr.ac25);
		PlayerPrefs.SetFloat("ac26PR", DonDestr.ac26);
		PlayerPrefs.SetFloat("ac27PR", DonDestr.ac27);
		PlayerPrefs.SetFloat("ac28PR", DonDestr.ac28);
		PlayerPrefs.SetFloat("ac29PR", DonDestr.ac29);
		PlayerPrefs.SetFloat("ac30PR", DonDestr.ac30);
		// The lines from here on save flags 51 to 66, whose check methods do not write PlayerPrefs
		// themselves, so this quit save is their only path to storage.
		PlayerPrefs.SetFloat("ac51PR", DonDestr.ac51);
		PlayerPrefs.SetFloat("ac52PR", DonDestr.ac52);
		PlayerPrefs.SetFloat("ac53PR", DonDestr.ac53);
		PlayerPrefs.SetFloat("ac54PR", DonDestr.ac54);
		PlayerPrefs.SetFloat("ac55PR", DonDestr.ac55);
		PlayerPrefs.SetFloat("ac56PR", DonDestr.ac56);
		PlayerPrefs.SetFloat("ac57PR", DonDestr.ac57);
		PlayerPrefs.SetFloat("ac58PR", DonDestr.ac58);
		PlayerPrefs.SetFloat("ac59PR", DonDestr.ac59);
		PlayerPrefs.SetFloat("ac60PR", DonDestr.ac60);
		PlayerPrefs.SetFloat("ac61PR", DonDestr.ac61);
		PlayerPrefs.SetFloat("ac62PR", DonDestr.ac62);
		PlayerPrefs.SetFloat("ac63PR", DonDestr.ac63);
		PlayerPrefs.SetFloat("ac64PR", DonDestr.ac64);
		PlayerPrefs.SetFloat("ac65PR", DonDestr.ac65);
		PlayerPrefs.SetFloat("ac66PR", DonDestr.ac66);
	}

	public void Awake()
	{
		// DontDestroyOnLoad comes first so the surviving instance keeps its granted bools and
		// keeps polling in every later scene.
		DontDestroyOnLoad(gameObject);
		// The search counts this instance too, so the first copy gets 1 and goes on loading; a
		// scene loaded again later creates a second copy, the count is 2 and the branch below
		// runs.
		Object[] copies = FindObjectsOfType(GetType());
		if (copies.Length > 1)
		{
			// The later copy destroys its own GameObject before loading anything, so the one
			// created first stays alive for the whole session and its flags are kept.
			Destroy(gameObject);
			// Returning here stops the extra copy from reloading the statics over values changed
			// during play: for example, ac52 set to 1 in play but not yet saved would go back to 0
			// on a second load.
			return;
		}
		// GetFloat returns 0 for a key that has never been saved, so on a first run every flag
		// starts at 0 and no check fires until some code sets a flag to 1.
		DonDestr.effectsOFF = PlayerPrefs.GetFloat("effectsOFFPR");
		// Until these lines run, the statics hold their 0 initialisers, so code that reads a flag
		// earlier at startup sees 0 even when 1 was saved.
		DonDestr.ac1 = PlayerPrefs.GetFloat("ac1PR");
		DonDestr.ac2 = PlayerPrefs.GetFloat("ac2PR");
		DonDestr.ac3 = PlayerPrefs.GetFloat("ac3PR");
		DonDestr.ac4 = PlayerPrefs.GetFloat("ac4PR");
		DonDestr.ac5 = PlayerPrefs.GetFloat("ac5PR");
		DonDestr.ac6 = PlayerPrefs.GetFloat("ac6PR");
		DonDestr.ac7 = PlayerPrefs.GetFloat("ac7PR");
		DonDestr.ac8 = PlayerPrefs.GetFloat("ac8PR");
		DonDestr.ac9 = PlayerPrefs.GetFloat("ac9PR");
		DonDestr.ac10 = PlayerPrefs.GetFloat("ac10PR");
		DonDestr.ac11 = PlayerPrefs.GetFloat("ac11PR");
		DonDestr.ac12 = PlayerPrefs.GetFloat("ac12PR");
		DonDestr.ac13 = PlayerPrefs.GetFloat("ac13PR");
		DonDestr.ac14 = PlayerPrefs.GetFloat("ac14PR");
		DonDestr.ac15 = PlayerPrefs.GetFloat("ac15PR");
		DonDestr.ac16 = PlayerPrefs.GetFloat("ac16PR");
		DonDestr.ac17 = PlayerPrefs.GetFloat("ac17PR");
		DonDestr.ac18 = PlayerPrefs.GetFloat("ac18PR");
		DonDestr.ac19 = PlayerPrefs.GetFloat("ac19PR");
		DonDestr.ac21 = PlayerPrefs.GetFloat("ac21PR");
		DonDestr.ac22 = PlayerPrefs.GetFloat("ac22PR");
		DonDestr.ac23 = PlayerPrefs.GetFloat("ac23PR");
		DonDestr.ac24 = PlayerPrefs.GetFloat("ac24PR");
		DonDestr.ac25 = PlayerPrefs.GetFloat("ac25PR");
		DonDestr.ac26 = PlayerPrefs.GetFloat("ac26PR");
		DonDestr.ac27 = PlayerPrefs.GetFloat("ac27PR");
		DonDestr.ac28 = PlayerPrefs.GetFloat("ac28PR");
		DonDestr.ac29 = PlayerPrefs.GetFloat("ac29PR");
		DonDestr.ac30 = PlayerPrefs.GetFloat("ac30PR");
		DonDestr.ac51 = PlayerPrefs.GetFloat("ac51PR");
		DonDestr.ac52 = PlayerPrefs.GetFloat("ac52PR");
		DonDestr.ac53 = PlayerPrefs.GetFloat("ac53PR");
		DonDestr.ac54 = PlayerPrefs.GetFloat("ac54PR");
		DonDestr.ac55 = PlayerPrefs.GetFloat("ac55PR");
		DonDestr.ac56 = PlayerPrefs.GetFloat("ac56PR");
		DonDestr.ac57 = PlayerPrefs.GetFloat("ac57PR");
		DonDestr.ac58 = PlayerPrefs.GetFloat("ac58PR");
		DonDestr.ac59 = PlayerPrefs.GetFloat("ac59PR");
		DonDestr.ac60 = PlayerPrefs.GetFloat("ac60PR");
		DonDestr.ac61 = PlayerPrefs.GetFloat("ac61PR");
		DonDestr.ac62 = PlayerPrefs.GetFloat("ac62PR");
		DonDestr.ac63 = PlayerPrefs.GetFloat("ac63PR");
		DonDestr.ac64 = PlayerPrefs.GetFloat("ac64PR");
		DonDestr.ac65 = PlayerPrefs.GetFloat("ac65PR");
		DonDestr.ac66 = PlayerPrefs.GetFloat("ac66PR");
	}

	/// <summary>
	/// Polling every frame means a flag set to 1 by any script is picked up within one frame; once
	/// a granted bool is set, that check costs only its comparison.
	/// </summary>
	private void Update()
	{
		CheckAchievementsObtained();
	}

	/// <summary>
	/// Each check uses only its own flag and granted bool, so the call order only sets the order of
	/// Steam calls within a frame. The perk checks 32 to 47 compare against 16 different strings,
	/// so one perk value matches at most one of them in a frame.
	/// </summary>
	private void CheckAchievementsObtained()
    {
		Check01AppearingAchievement();
		Check02AppearingAchievement();
		Check03AppearingAchievement();
		Check05AppearingAchievement();
		Check06AppearingAchievement();
		Check07AppearingAchievement();
		Check08AppearingAchievement();
		Check09AppearingAchievement();
		Check10AppearingAchievement();
		Check11AppearingAchievement();
		Check12AppearingAchievement();
		Check13AppearingAchievement();
		Check14AppearingAchievement();
		Check15AppearingAchievement();
		Check16AppearingAchievement();
		Check17AppearingAchievement();
		Check18AppearingAchievement();
		Check19AppearingAchievement();
		Check21AppearingAchievement();
		Check22AppearingAchievement();
		Check23AppearingAchievement();
		Check24AppearingAchievement();
		Check25AppearingAchievement();
		Check26AppearingAchievement();
		Check27AppearingAchievement();
		Check28AppearingAchievement();
		Check29AppearingAchievement();
		Check30AppearingAchievement();

		Check48AppearingAchievement();
		Check51AppearingAchievement();
		Check52AppearingAchievement();
		Check53AppearingAchievement();
		Check54AppearingAchievement();
		Check55AppearingAchievement();
		Check56AppearingAchievement();
		Check57AppearingAchievement();
		Check58AppearingAchievement();
		Check59AppearingAchievement();
		Check60AppearingAchievement();
		Check61AppearingAchievement();
		Check62AppearingAchievement();
		Check63AppearingAchievement();
		Check64AppearingAchievement();
		Check65AppearingAchievement();
		Check66AppearingAchievement();

		Check04AppearingAchievement();

		Check32AppearingAchievement();
		Check33AppearingAchievement();
		Check34AppearingAchievement();
		Check35AppearingAchievement();
		Check36AppearingAchievement();
		Check37AppearingAchievement();
		Check38AppearingAchievement();
		Check39AppearingAchievement();
		Check40AppearingAchievement();
		Check41AppearingAchievement();
		Check42AppearingAchievement();
		Check43AppearingAchievement();
		Check44AppearingAchievement();
		Check45AppearingAchievement();
		Check46AppearingAchievement();
		Check47AppearingAchievement();
	}

	/// <summary>
	/// The test is exact float equality with 1f, so a flag of 0.5 or 2 never unlocks; a 1 assigned
	/// in code or read back from PlayerPrefs compares equal.
	/// </summary>
	private void Check01AppearingAchievement()
    {
		if (DonDestr.ac1 == 1f && !granted1)
		{
			// The name passed to SetAchievement is the flag's number as text, and it has to match
			// the achievement's API name on Steam.
			Steamworks.SteamUserStats.SetAchievement("1");
			// StoreStats uploads at once, so several flags turning 1 in the same frame cause one
			// upload call per flag.
			Steamworks.SteamUserStats.StoreStats();
			// The flag also goes into PlayerPrefs here, not only at quit.
			PlayerPrefs.SetFloat("ac1PR", DonDestr.ac1);
			// granted1 is not saved. After a restart, a flag that is already 1 sends SetAchievement
			// again once in that session.
			granted1 = true;
		}
	}

	/// <summary>
	/// Same once-per-session gate as Check01, for flag 2 and achievement "2".
	/// </summary>
	private void Check02AppearingAchievement()
    {
		if (DonDestr.ac2 == 1f && !granted2)
		{
			Steamworks.SteamUserStats.SetAchievement("2");
			Steamworks.SteamUserStats.StoreStats();
			PlayerPrefs.SetFloat("ac2PR", DonDestr.ac2);
			granted2 = true;
		}
	}

	private void Check03AppearingAchievement()
    {
		if (DonDestr.ac3 == 1f && !granted3)
		{
			Steamworks.SteamUserStats.SetAchievement("3");
			Steamworks.SteamUserStats.StoreStats();
			PlayerPrefs.SetFloat("ac3PR", DonDestr.ac3);
			granted3 = true;
		}
	}

	private void Check05AppearingAchievement()
    {
		if (DonDestr.ac5 == 1f && !granted5)
		{
			Steamworks.SteamUserStats.SetAchievement("5");
			Steamworks.SteamUserStats.StoreStats();
			PlayerPrefs.SetFloat("ac5PR", DonDestr.ac5);
			granted5 = true;
		}
	}

	private void Check06AppearingAchievement()
    {
		if (DonDestr.ac6 == 1f && !granted6)
		{
			Steamworks.SteamUserStats.SetAchievement("6");
			Steamworks.SteamUserStats.StoreStats();
			PlayerPrefs.SetFloat("ac6PR", DonDestr.ac6);
			granted6 = true;
		}
	}

	private void Check07AppearingAchievement()
    {
		if (DonDestr.ac7 == 1f && !granted7)
		{
			Steamworks.SteamUserStats.SetAchievement("7");
			Steamworks.SteamUserStats.StoreStats();
			PlayerPrefs.SetFloat("ac7PR", DonDestr.ac7);
			granted7 = true;
		}
	}

	private void Check08AppearingAchievement()
    {
		if (DonDestr.ac8 == 1f && !granted8)
		{
			Steamworks.SteamUserStats.SetAchievement("8");
			Steamworks.SteamUserStats.StoreStats();
			PlayerPrefs.SetFloat("ac8PR", DonDestr.ac8);
			granted8 = true;
		}
	}

	private void Check09AppearingAchievement()
    {
		if (DonDestr.ac9 == 1f && !granted9)
		{
			Steamworks.SteamUserStats.SetAchievement("9");
			Steamworks.SteamUserStats.StoreStats();
			PlayerPrefs.SetFloat("ac9PR", DonDestr.ac9);
			granted9 = true;
		}
	}

	private void Check10AppearingAchievement()
    {
		if (DonDestr.ac10 == 1f && !granted10)
		{
			Steamworks.SteamUserStats.SetAchievement("10");
			Steamworks.SteamUserStats.StoreStats();
			PlayerPrefs.SetFloat("ac10PR", DonDestr.ac10);
			granted10 = true;
		}
	}

	/// <summary>
	/// Checks 5 to 30 repeat Check01's steps with their own number in the flag, the granted bool,
	/// the achievement name and the prefs key; a change to the pattern has to be made in each of
	/// them.
	/// </summary>
	private void Check11AppearingAchievement()
    {
		if (DonDestr.ac11 == 1f && !granted11)
		{
			Steamworks.SteamUserStats.SetAchievement("11");
			Steamworks.SteamUserStats.StoreStats();
			PlayerPrefs.SetFloat("ac11PR", DonDestr.ac11);
			granted11 = true;
		}
	}

	private void Check12AppearingAchievement()
    {
		if (DonDestr.ac12 == 1f && !granted12)
		{
			Steamworks.SteamUserStats.SetAchievement("12");
			Steamworks.SteamUserStats.StoreStats();
			PlayerPrefs.SetFloat("ac12PR", DonDestr.ac12);
			granted12 = true;
		}
	}

	private void Check13AppearingAchievement()
    {
		if (DonDestr.ac13 == 1f && !granted13)
		{
			Steamworks.SteamUserStats.SetAchievement("13");
			Steamworks.SteamUserStats.StoreStats();
			PlayerPrefs.SetFloat("ac13PR", DonDestr.ac13);
			granted13 = true;
		}
	}

	private void Check14AppearingAchievement()
    {
		if (DonDestr.ac14 == 1f && !granted14)
		{
			Steamworks.SteamUserStats.SetAchievement("14");
			Steamworks.SteamUserStats.StoreStats();
			PlayerPrefs.SetFloat("ac14PR", DonDestr.ac14);
			granted14 = true;
		}
	}

	private void Check15AppearingAchievement()
    {
		if (DonDestr.ac15 == 1f && !granted15)
		{
			Steamworks.SteamUserStats.SetAchievement("15");
			Steamworks.SteamUserStats.StoreStats();
			PlayerPrefs.SetFloat("ac15PR", DonDestr.ac15);
			granted15 = true;
		}
	}

	private void Check16AppearingAchievement()
    {
		if (DonDestr.ac16 == 1f && !granted16)
		{
			Steamworks.SteamUserStats.SetAchievement("16");
			Steamworks.SteamUserStats.StoreStats();
			PlayerPrefs.SetFloat("ac16PR", DonDestr.ac16);
			granted16 = true;
		}
	}

	private void Check17AppearingAchievement()
    {
		if (DonDestr.ac17 == 1f && !granted17)
		{
			Steamworks.SteamUserStats.SetAchievement("17");
			Steamworks.SteamUserStats.StoreStats();
			PlayerPrefs.SetFloat("ac17PR", DonDestr.ac17);
			granted17 = true;
		}
	}

	private void Check18AppearingAchievement()
    {
		if (DonDestr.ac18 == 1f && !granted18)
		{
			Steamworks.SteamUserStats.SetAchievement("18");
			Steamworks.SteamUserStats.StoreStats();
			PlayerPrefs.SetFloat("ac18PR", DonDestr.ac18);
			granted18 = true;
		}
	}

	private void Check19AppearingAchievement()
    {
		if (DonDestr.ac19 == 1f && !granted19)
		{
			Steamworks.SteamUserStats.SetAchievement("19");
			Steamworks.SteamUserStats.StoreStats();
			PlayerPrefs.SetFloat("ac19PR", DonDestr.ac19);
			granted19 = true;
		}
	}

	private void Check21AppearingAchievement()
    {
		if (DonDestr.ac21 == 1f && !granted21)
		{
			Steamworks.SteamUserStats.SetAchievement("21");
			Steamworks.SteamUserStats.StoreStats();
			PlayerPrefs.SetFloat("ac21PR", DonDestr.ac21);
			granted21 = true;
		}
	}

	private void Check22AppearingAchievement()
    {
		if (DonDestr.ac22 == 1f && !granted22)
		{
			Steamworks.SteamUserStats.SetAchievement("22");
			Steamworks.SteamUserStats.StoreStats();
			PlayerPrefs.SetFloat("ac22PR", DonDestr.ac22);
			granted22 = true;
		}
	}

	private void Check23AppearingAchievement()
    {
		if (DonDestr.ac23 == 1f && !granted23)
		{
			Steamworks.SteamUserStats.SetAchievement("23");
			Steamworks.SteamUserStats.StoreStats();
			PlayerPrefs.SetFloat("ac23PR", DonDestr.ac23);
			granted23 = true;
		}
	}

	private void Check24AppearingAchievement()
    {
		if (DonDestr.ac24 == 1f && !granted24)
		{
			Steamworks.SteamUserStats.SetAchievement("24");
			Steamworks.SteamUserStats.StoreStats();
			PlayerPrefs.SetFloat("ac24PR", DonDestr.ac24);
			granted24 = true;
		}
	}

	private void Check25AppearingAchievement()
    {
		if (DonDestr.ac25 == 1f && !granted25)
		{
			Steamworks.SteamUserStats.SetAchievement("25");
			Steamworks.SteamUserStats.StoreStats();
			PlayerPrefs.SetFloat("ac25PR", DonDestr.ac25);
			granted25 = true;
		}
	}

	private void Check26AppearingAchievement()
    {
		if (DonDestr.ac26 == 1f && !granted26)
		{
			Steamworks.SteamUserStats.SetAchievement("26");
			Steamworks.SteamUserStats.StoreStats();
			PlayerPrefs.SetFloat("ac26PR", DonDestr.ac26);
			granted26 = true;
		}
	}

	private void Check27AppearingAchievement()
    {
		if (DonDestr.ac27 == 1f && !granted27)
		{
			Steamworks.SteamUserStats.SetAchievement("27");
			Steamworks.SteamUserStats.StoreStats();
			PlayerPrefs.SetFloat("ac27PR", DonDestr.ac27);
			granted27 = true;
		}
	}

	private void Check28AppearingAchievement()
    {
		if (DonDestr.ac28 == 1f && !granted28)
		{
			Steamworks.SteamUserStats.SetAchievement("28");
			Steamworks.SteamUserStats.StoreStats();
			PlayerPrefs.SetFloat("ac28PR", DonDestr.ac28);
			granted28 = true;
		}
	}

	private void Check29AppearingAchievement()
    {
		if (DonDestr.ac29 == 1f && !granted29)
		{
			Steamworks.SteamUserStats.SetAchievement("29");
			Steamworks.SteamUserStats.StoreStats();
			PlayerPrefs.SetFloat("ac29PR", DonDestr.ac29);
			granted29 = true;
		}
	}

	private void Check30AppearingAchievement()
    {
		if (DonDestr.ac30 == 1f && !granted30)
		{
			Steamworks.SteamUserStats.SetAchievement("30");
			Steamworks.SteamUserStats.StoreStats();
			PlayerPrefs.SetFloat("ac30PR", DonDestr.ac30);
			granted30 = true;
		}
	}

	/// <summary>
	/// Flag 48 uses the same gate but makes no PlayerPrefs write.
	/// </summary>
	private void Check48AppearingAchievement()
    {
		if (DonDestr.ac48 == 1f && !granted48)
		{
			Steamworks.SteamUserStats.SetAchievement("48");
			Steamworks.SteamUserStats.StoreStats();
			granted48 = true;
		}
	}

	private void Check51AppearingAchievement()
    {
		if (DonDestr.ac51 == 1f && !granted51)
		{
			Steamworks.SteamUserStats.SetAchievement("51");
			Steamworks.SteamUserStats.StoreStats();
			// Logs the flag value, which is always 1 inside this branch.
			Debug.Log(DonDestr.ac51);
			granted51 = true;
		}
	}

	private void Check52AppearingAchievement()
    {
		if (DonDestr.ac52 == 1f && !granted52)
		{
			Steamworks.SteamUserStats.SetAchievement("52");
			Steamworks.SteamUserStats.StoreStats();
			granted52 = true;
		}
	}

	private void Check53AppearingAchievement()
    {
		if (DonDestr.ac53 == 1f && !granted53)
		{
			Steamworks.SteamUserStats.SetAchievement("53");
			Steamworks.SteamUserStats.StoreStats();
			granted53 = true;
		}
	}

	private void Check54AppearingAchievement()
    {
		if (DonDestr.ac54 == 1f && !granted54)
		{
			Steamworks.SteamUserStats.SetAchievement("54");
			Steamworks.SteamUserStats.StoreStats();
			granted54 = true;
		}
	}

	private void Check55AppearingAchievement()
    {
		if (DonDestr.ac55 == 1f && !granted55)
		{
			Steamworks.SteamUserStats.SetAchievement("55");
			Steamworks.SteamUserStats.StoreStats();
			granted55 = true;
		}
	}

	private void Check56AppearingAchievement()
    {
		if (DonDestr.ac56 == 1f && !granted56)
		{
			Steamworks.SteamUserStats.SetAchievement("56");
			Steamworks.SteamUserStats.StoreStats();
			granted56 = true;
		}
	}

	private void Check57AppearingAchievement()
    {
		if (DonDestr.ac57 == 1f && !granted57)
		{
			Steamworks.SteamUserStats.SetAchievement("57");
			Steamworks.SteamUserStats.StoreStats();
			granted57 = true;
			Debug.Log(DonDestr.ac57);
		}
	}

	private void Check58AppearingAchievement()
    {
		if (DonDestr.ac58 == 1f && !granted58)
		{
			Steamworks.SteamUserStats.SetAchievement("58");
			Steamworks.SteamUserStats.StoreStats();
			granted58 = true;
		}
	}

	private void Check59AppearingAchievement()
    {
		if (DonDestr.ac59 == 1f && !granted59)
		{
			Steamworks.SteamUserStats.SetAchievement("59");
			Steamworks.SteamUserStats.StoreStats();
			granted59 = true;
		}
	}

	private void Check60AppearingAchievement()
    {
		if (DonDestr.ac60 == 1f && !granted60)
		{
			Steamworks.SteamUserStats.SetAchievement("60");
			Steamworks.SteamUserStats.StoreStats();
			granted60 = true;
		}
	}

	private void Check61AppearingAchievement()
    {
		if (DonDestr.ac61 == 1f && !granted61)
		{
			Steamworks.SteamUserStats.SetAchievement("61");
			Steamworks.SteamUserStats.StoreStats();
			granted61 = true;
		}
	}

	private void Check62AppearingAchievement()
    {
		if (DonDestr.ac62 == 1f && !granted62)
		{
			Steamworks.SteamUserStats.SetAchievement("62");
			Steamworks.SteamUserStats.StoreStats();
			granted62 = true;
		}
	}

	private void Check63AppearingAchievement()
    {
		if (DonDestr.ac63 == 1f && !granted63)
		{
			Steamworks.SteamUserStats.SetAchievement("63");
			Steamworks.SteamUserStats.StoreStats();
			granted63 = true;
		}
	}

	private void Check64AppearingAchievement()
    {
		if (DonDestr.ac64 == 1f && !granted64)
		{
			Steamworks.SteamUserStats.SetAchievement("64");
			Steamworks.SteamUserStats.StoreStats();
			granted64 = true;
		}
	}

	private void Check65AppearingAchievement()
    {
		if (DonDestr.ac65 == 1f && !granted65)
		{
			Steamworks.SteamUserStats.SetAchievement("65");
			Steamworks.SteamUserStats.StoreStats();
			granted65 = true;
		}
	}

	private void Check66AppearingAchievement()
    {
		if (DonDestr.ac66 == 1f && !granted66)
		{
			Steamworks.SteamUserStats.SetAchievement("66");
			Steamworks.SteamUserStats.StoreStats();
			granted66 = true;
		}
	}

	/// <summary>
	/// Same steps as checks 1 to 3, including the immediate PlayerPrefs write; it is only defined
	/// and called after the 51 to 66 group.
	/// </summary>
	private void Check04AppearingAchievement()
    {
		if (DonDestr.ac4 == 1f && !granted4)
		{
			Steamworks.SteamUserStats.SetAchievement("4");
			Steamworks.SteamUserStats.StoreStats();
			PlayerPrefs.SetFloat("ac4PR", DonDestr.ac4);
			granted4 = true;
		}
	}

	/// <summary>
	/// Perk checks need two things at once: MyChar2.endgame must be true and DonDestr.perk must
	/// equal this method's string. Both are read every frame, so the unlock comes on the first
	/// frame both hold and never while endgame is false.
	/// </summary>
	private void Check32AppearingAchievement()
    {
		if (MyChar2.endgame)
		{
			// String == is an ordinal, case-sensitive comparison, and a null perk compares unequal
			// without throwing, so nothing fires before a perk is assigned.
			if (DonDestr.perk == "vanpach" && !granted32)
			{
				Debug.Log(DonDestr.perk);
				Steamworks.SteamUserStats.SetAchievement("32");
				Steamworks.SteamUserStats.StoreStats();
				// granted32 is not saved, so a later run that ends with the same perk calls
				// SetAchievement again.
				granted32 = true;
			}
		}
	}

	private void Check33AppearingAchievement()
    {
		if (MyChar2.endgame)
		{
			if (DonDestr.perk == "adren" && !granted33)
			{
				Debug.Log(DonDestr.perk);
				Steamworks.SteamUserStats.SetAchievement("33");
				Steamworks.SteamUserStats.StoreStats();
				granted33 = true;
			}
		}
	}

	private void Check34AppearingAchievement()
    {
		if (MyChar2.endgame)
		{
			if (DonDestr.perk == "inyan" && !granted34)
			{
				Debug.Log(DonDestr.perk);
				Steamworks.SteamUserStats.SetAchievement("34");
				Steamworks.SteamUserStats.StoreStats();
				granted34 = true;
			}
		}
	}

	private void Check35AppearingAchievement()
    {
		if (MyChar2.endgame)
		{
			if (DonDestr.perk == "egorka" && !granted35)
			{
				Debug.Log(DonDestr.perk);
				Steamworks.SteamUserStats.SetAchievement("35");
				Steamworks.SteamUserStats.StoreStats();
				granted35 = true;
			}
		}
	}

	private void Check36AppearingAchievement()
    {
		if (MyChar2.endgame)
		{
			if (DonDestr.perk == "glasses" && !granted36)
			{
				Debug.Log(DonDestr.perk);
				Steamworks.SteamUserStats.SetAchievement("36");
				Steamworks.SteamUserStats.StoreStats();
				granted36 = true;
			}
		}
	}

	private void Check37AppearingAchievement()
    {
		if (MyChar2.endgame)
		{
			if (DonDestr.perk == "onelife" && !granted37)
			{
				Debug.Log(DonDestr.perk);
				Steamworks.SteamUserStats.SetAchievement("37");
				Steamworks.SteamUserStats.StoreStats();
				granted37 = true;
			}
		}
	}

	private void Check38AppearingAchievement()
    {
		if (MyChar2.endgame)
		{
			if (DonDestr.perk == "allerg" && !granted38)
			{
				Debug.Log(DonDestr.perk);
				Steamworks.SteamUserStats.SetAchievement("38");
				Steamworks.SteamUserStats.StoreStats();
				granted38 = true;
			}
		}
	}

	private void Check39AppearingAchievement()
    {
		if (MyChar2.endgame)
		{
			if (DonDestr.perk == "tehnik" && !granted39)
			{
				Debug.Log(DonDestr.perk);
				Steamworks.SteamUserStats.SetAchievement("39");
				Steamworks.SteamUserStats.StoreStats();
				granted39 = true;
			}
		}
	}

	private void Check40AppearingAchievement()
    {
		if (MyChar2.endgame)
		{
			if (DonDestr.perk == "ghost" && !granted40)
			{
				Debug.Log(DonDestr.perk);
				Steamworks.SteamUserStats.SetAchievement("40");
				Steamworks.SteamUserStats.StoreStats();
				granted40 = true;
			}
		}
	}

	private void Check41AppearingAchievement()
    {
		if (MyChar2.endgame)
		{
			if (DonDestr.perk == "detektiv" && !granted41)
			{
				Debug.Log(DonDestr.perk);
				Steamworks.SteamUserStats.SetAchievement("41");
				Steamworks.SteamUserStats.StoreStats();
				granted41 = true;
			}
		}
	}

	private void Check42AppearingAchievement()
    {
		if (MyChar2.endgame)
		{
			if (DonDestr.perk == "zozh" && !granted42)
			{
				Debug.Log(DonDestr.perk);
				Steamworks.SteamUserStats.SetAchievement("42");
				Steamworks.SteamUserStats.StoreStats();
				granted42 = true;
			}
		}
	}

	private void Check43AppearingAchievement()
    {
		if (MyChar2.endgame)
		{
			if (DonDestr.perk == "kulaki" && !granted43)
			{
				Debug.Log(DonDestr.perk);
				Steamworks.SteamUserStats.SetAchievement("43");
				Steamworks.SteamUserStats.StoreStats();
				granted43 = true;
			}
		}
	}

	private void Check44AppearingAchievement()
    {
		if (MyChar2.endgame)
		{
			if (DonDestr.perk == "divnmir" && !granted44)
			{
				Debug.Log(DonDestr.perk);
				Steamworks.SteamUserStats.SetAchievement("44");
				Steamworks.SteamUserStats.StoreStats();
				granted44 = true;
			}
		}
	}

	private void Check45AppearingAchievement()
    {
		if (MyChar2.endgame)
		{
			if (DonDestr.perk == "shum" && !granted45)
			{
				Debug.Log(DonDestr.perk);
				Steamworks.SteamUserStats.SetAchievement("45");
				Steamworks.SteamUserStats.StoreStats();
				granted45 = true;
			}
		}
	}

	private void Check46AppearingAchievement()
    {
		if (MyChar2.endgame)
		{
			if (DonDestr.perk == "gnoy" && !granted46)
			{
				Debug.Log(DonDestr.perk);
				Steamworks.SteamUserStats.SetAchievement("46");
				Steamworks.SteamUserStats.StoreStats();
				granted46 = true;
			}
		}
	}

	/// <summary>
	/// The check keeps passing for as long as endgame stays true, so if perk changes during that
	/// time, a second perk achievement can fire.
	/// </summary>
	private void Check47AppearingAchievement()
    {
		if (MyChar2.endgame)
		{
			if (DonDestr.perk == "drunk" && !granted47)
			{
				Debug.Log(DonDestr.perk);
				Steamworks.SteamUserStats.SetAchievement("47");
				Steamworks.SteamUserStats.StoreStats();
				granted47 = true;
			}
		}
	}

	/// <summary>
	/// Both IDs are set in Start from SteamUtils.GetAppID, one as the raw AppId_t and one wrapped
	/// in a CGameID.
	/// </summary>
	public Steamworks.CGameID m_GameID;

	public Steamworks.AppId_t appID;

	/// <summary>
	/// Flags hold 1 for earned and 0 for not earned: 0 is both the initialiser and the PlayerPrefs
	/// fallback, and only exactly 1f unlocks. They are public static, so any script can set them,
	/// and this component sees the change on its next Update.
	/// </summary>
	public static float ac1 = 0f;

	public static float ac2 = 0f;

	public static float ac3 = 0f;

	public static float ac4 = 0f;

	public static float ac5 = 0f;

	public static float ac6 = 0f;

	public static float ac7 = 0f;

	public static float ac8 = 0f;

	public static float ac9 = 0f;

	public static float ac10 = 0f;

	public static float ac11 = 0f;

	public static float ac12 = 0f;

	public static float ac13 = 0f;

	public static float ac14 = 0f;

	public static float ac15 = 0f;

	public static float ac16 = 0f;

	public static float ac17 = 0f;

	public static float ac18 = 0f;

	public static float ac19 = 0f;

	public static float ac21 = 0f;

	public static float ac22 = 0f;

	public static float ac23 = 0f;

	public static float ac24 = 0f;

	public static float ac25 = 0f;

	public static float ac26 = 0f;

	public static float ac27 = 0f;

	public static float ac28 = 0f;

	public static float ac29 = 0f;

	public static float ac30 = 0f;

	/// <summary>
	/// Only Start uses ac31, storing it under ac31PR inside the date window; no check in Update
	/// covers 31.
	/// </summary>
	public static float ac31 = 0f;

	public static float ac48 = 0f;

	public static float ac51 = 0f;

	public static float ac52 = 0f;

	public static float ac53 = 0f;

	public static float ac54 = 0f;

	public static float ac55 = 0f;

	public static float ac56 = 0f;

	public static float ac57 = 0f;

	public static float ac58 = 0f;

	public static float ac59 = 0f;

	public static float ac60 = 0f;

	public static float ac61 = 0f;

	public static float ac62 = 0f;

	public static float ac63 = 0f;

	public static float ac64 = 0f;

	public static float ac65 = 0f;

	public static float ac66 = 0f;

	/// <summary>
	/// The granted bools are per instance, not static and not saved; since the surviving instance
	/// persists across scenes, each one lasts one run of the game and blocks repeat unlocks within
	/// it.
	/// </summary>
	private bool granted1;

	private bool granted2;

	private bool granted3;

	private bool granted4;

	private bool granted5;

	private bool granted6;

	private bool granted7;

	private bool granted8;

	private bool granted9;

	private bool granted10;

	private bool granted11;

	private bool granted12;

	private bool granted13;

	private bool granted14;

	private bool granted15;

	private bool granted16;

	private bool granted17;

	private bool granted18;

	private bool granted19;

	private bool granted20;

	private bool granted21;

	private bool granted22;

	private bool granted23;

	private bool granted24;

	private bool granted25;

	private bool granted26;

	private bool granted27;

	private bool granted28;

	private bool granted29;

	private bool granted30;

	private bool granted31;

	private bool granted32;

	private bool granted33;

	private bool granted34;

	private bool granted35;

	private bool granted36;

	private bool granted37;

	private bool granted38;

	private bool granted39;

	private bool granted40;

	private bool granted41;

	private bool granted42;

	private bool granted43;

	private bool granted44;

	private bool granted45;

	private bool granted46;

	private bool granted47;

	private bool granted48;

	private bool granted51;

	private bool granted52;

	private bool granted53;

	private bool granted54;

	private bool granted55;

	private bool granted56;

	private bool granted57;

	private bool granted58;

	private bool granted59;

	private bool granted60;

	private bool granted61;

	private bool granted62;

	private bool granted63;

	private bool granted64;

	private bool granted65;

	private bool granted66;

	/// <summary>
	/// Loaded in Awake and saved on quit with the flags; this class does nothing else with it.
	/// </summary>
	public static float effectsOFF;

	/// <summary>
	/// Never assigned in this class and null until some code sets it, which the perk checks treat
	/// as no match.
	/// </summary>
	public static string perk;
}
