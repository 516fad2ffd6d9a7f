using UnityEngine;

public class DonDestr : MonoBehaviour
{
	private void Start()
	{
		// The app ID is read from the running Steam client, so Steam must already be initialised
		// when this Start runs.
		this.appID = Steamworks.SteamUtils.GetAppID();
		this.m_GameID = new Steamworks.CGameID(Steamworks.SteamUtils.GetAppID());
		// Inside one fixed calendar window this grants achievement "31" at every start, whatever
		// is saved.
		if (System.DateTime.Now.Month == 4 && System.DateTime.Now.Day > 27 && System.DateTime.Now.Year == 2019)
		{
			Steamworks.SteamUserStats.SetAchievement("31");
			Steamworks.SteamUserStats.StoreStats();
			// Only the current in-memory value is written here. ac31 is never loaded in Awake, and
			// this method does not change it.
			PlayerPrefs.SetFloat("ac31PR", DonDestr.ac31);
			UnityEngine.Debug.Log("ac31");
		}
		// This is the second half of the same window: the first check covers late days of one
		// month, this one the first days of the next month.
		if (System.DateTime.Now.Month == 5 && System.DateTime.Now.Day < 6 && System.DateTime.Now.Year == 2019)
		{
			Steamworks.SteamUserStats.SetAchievement("31");
			Steamworks.SteamUserStats.StoreStats();
			PlayerPrefs.SetFloat("ac31PR", DonDestr.ac31);
			UnityEngine.Debug.Log("ac31");
		}
	}

	private void OnApplicationQuit()
	{
		// Every key written here must match a key read in Awake. A key saved here but never loaded
		// resets to its default on the next launch.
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
		UnityEngine.Object.DontDestroyOnLoad(base.gameObject);
		// The result includes this instance, so a length above 1 means another copy already
		// exists, for example after returning to the scene that holds it.
		UnityEngine.Object[] array = UnityEngine.Object.FindObjectsOfType(base.GetType());
		if (array.Length > 1)
		{
			// The later copy destroys its own GameObject before loading anything, so the one
			// created first stays alive for the whole session and its flags are kept.
			UnityEngine.Object.Destroy(base.gameObject);
			return;
		}
		// PlayerPrefs.GetFloat returns 0 for a key that has never been saved, so on a first run
		// every flag starts at 0, meaning not earned.
		DonDestr.effectsOFF = PlayerPrefs.GetFloat("effectsOFFPR");
		// The flags are static, so they survive scene loads and are shared by every copy of this
		// component.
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

	private void Update()
	{
		// The checks run every frame. Each one is guarded by its own per-session flag, so Steam is
		// called only on the frame a condition first becomes true.
		this.CheckAchievementsObtained();
	}

	private void CheckAchievementsObtained()
    {
		// Each check reads only its own fields, so changing the call order does not change which
		// achievements are granted.
		this.Check01AppearingAchievement();
		this.Check02AppearingAchievement();
		this.Check03AppearingAchievement();
		this.Check05AppearingAchievement();
		this.Check06AppearingAchievement();
		this.Check07AppearingAchievement();
		this.Check08AppearingAchievement();
		this.Check09AppearingAchievement();
		this.Check10AppearingAchievement();
		this.Check11AppearingAchievement();
		this.Check12AppearingAchievement();
		this.Check13AppearingAchievement();
		this.Check14AppearingAchievement();
		this.Check15AppearingAchievement();
		this.Check16AppearingAchievement();
		this.Check17AppearingAchievement();
		this.Check18AppearingAchievement();
		this.Check19AppearingAchievement();
		this.Check21AppearingAchievement();
		this.Check22AppearingAchievement();
		this.Check23AppearingAchievement();
		this.Check24AppearingAchievement();
		this.Check25AppearingAchievement();
		this.Check26AppearingAchievement();
		this.Check27AppearingAchievement();
		this.Check28AppearingAchievement();
		this.Check29AppearingAchievement();
		this.Check30AppearingAchievement();

		this.Check48AppearingAchievement();
		this.Check51AppearingAchievement();
		this.Check52AppearingAchievement();
		this.Check53AppearingAchievement();
		this.Check54AppearingAchievement();
		this.Check55AppearingAchievement();
		this.Check56AppearingAchievement();
		this.Check57AppearingAchievement();
		this.Check58AppearingAchievement();
		this.Check59AppearingAchievement();
		this.Check60AppearingAchievement();
		this.Check61AppearingAchievement();
		this.Check62AppearingAchievement();
		this.Check63AppearingAchievement();
		this.Check64AppearingAchievement();
		this.Check65AppearingAchievement();
		this.Check66AppearingAchievement();

		// Achievement 4 uses the same flag-and-guard pattern as the others, even though it runs
		// after the 51–66 group.
		this.Check04AppearingAchievement();

		// Checks 32–47 depend on the perk used in the final run rather than on saved flags.
		this.Check32AppearingAchievement();
		this.Check33AppearingAchievement();
		this.Check34AppearingAchievement();
		this.Check35AppearingAchievement();
		this.Check36AppearingAchievement();
		this.Check37AppearingAchievement();
		this.Check38AppearingAchievement();
		this.Check39AppearingAchievement();
		this.Check40AppearingAchievement();
		this.Check41AppearingAchievement();
		this.Check42AppearingAchievement();
		this.Check43AppearingAchievement();
		this.Check44AppearingAchievement();
		this.Check45AppearingAchievement();
		this.Check46AppearingAchievement();
		this.Check47AppearingAchievement();
	}

	private void Check01AppearingAchievement()
    {
		// The value must be exactly 1. Any other saved value, such as 0.5 or 2, never unlocks the
		// achievement.
		if (DonDestr.ac1 == 1f && !this.granted1)
		{
			// SetAchievement only marks the achievement locally. StoreStats is what sends the
			// change to Steam, so the two calls must stay paired.
			Steamworks.SteamUserStats.SetAchievement("1");
			Steamworks.SteamUserStats.StoreStats();
			// The flag is written back to PlayerPrefs immediately, so an earned flag is not lost
			// if the game never reaches OnApplicationQuit.
			PlayerPrefs.SetFloat("ac1PR", DonDestr.ac1);
			// granted1 is not saved. After a restart, a flag that is already 1 sends SetAchievement
			// again once in that session.
			this.granted1 = true;
		}
	}

	private void Check02AppearingAchievement()
    {
		if (DonDestr.ac2 == 1f && !this.granted2)
		{
			Steamworks.SteamUserStats.SetAchievement("2");
			Steamworks.SteamUserStats.StoreStats();
			PlayerPrefs.SetFloat("ac2PR", DonDestr.ac2);
			this.granted2 = true;
		}
	}

	private void Check03AppearingAchievement()
    {
		if (DonDestr.ac3 == 1f && !this.granted3)
		{
			Steamworks.SteamUserStats.SetAchievement("3");
			Steamworks.SteamUserStats.StoreStats();
			PlayerPrefs.SetFloat("ac3PR", DonDestr.ac3);
			this.granted3 = true;
		}
	}

	private void Check05AppearingAchievement()
    {
		if (DonDestr.ac5 == 1f && !this.granted5)
		{
			Steamworks.SteamUserStats.SetAchievement("5");
			Steamworks.SteamUserStats.StoreStats();
			PlayerPrefs.SetFloat("ac5PR", DonDestr.ac5);
			this.granted5 = true;
		}
	}

	private void Check06AppearingAchievement()
    {
		if (DonDestr.ac6 == 1f && !this.granted6)
		{
			Steamworks.SteamUserStats.SetAchievement("6");
			Steamworks.SteamUserStats.StoreStats();
			PlayerPrefs.SetFloat("ac6PR", DonDestr.ac6);
			this.granted6 = true;
		}
	}

	private void Check07AppearingAchievement()
    {
		if (DonDestr.ac7 == 1f && !this.granted7)
		{
			Steamworks.SteamUserStats.SetAchievement("7");
			Steamworks.SteamUserStats.StoreStats();
			PlayerPrefs.SetFloat("ac7PR", DonDestr.ac7);
			this.granted7 = true;
		}
	}

	private void Check08AppearingAchievement()
    {
		if (DonDestr.ac8 == 1f && !this.granted8)
		{
			Steamworks.SteamUserStats.SetAchievement("8");
			Steamworks.SteamUserStats.StoreStats();
			PlayerPrefs.SetFloat("ac8PR", DonDestr.ac8);
			this.granted8 = true;
		}
	}

	private void Check09AppearingAchievement()
    {
		if (DonDestr.ac9 == 1f && !this.granted9)
		{
			Steamworks.SteamUserStats.SetAchievement("9");
			Steamworks.SteamUserStats.StoreStats();
			PlayerPrefs.SetFloat("ac9PR", DonDestr.ac9);
			this.granted9 = true;
		}
	}

	private void Check10AppearingAchievement()
    {
		if (DonDestr.ac10 == 1f && !this.granted10)
		{
			Steamworks.SteamUserStats.SetAchievement("10");
			Steamworks.SteamUserStats.StoreStats();
			PlayerPrefs.SetFloat("ac10PR", DonDestr.ac10);
			this.granted10 = true;
		}
	}

	private void Check11AppearingAchievement()
    {
		if (DonDestr.ac11 == 1f && !this.granted11)
		{
			Steamworks.SteamUserStats.SetAchievement("11");
			Steamworks.SteamUserStats.StoreStats();
			PlayerPrefs.SetFloat("ac11PR", DonDestr.ac11);
			this.granted11 = true;
		}
	}

	private void Check12AppearingAchievement()
    {
		if (DonDestr.ac12 == 1f && !this.granted12)
		{
			Steamworks.SteamUserStats.SetAchievement("12");
			Steamworks.SteamUserStats.StoreStats();
			PlayerPrefs.SetFloat("ac12PR", DonDestr.ac12);
			this.granted12 = true;
		}
	}

	private void Check13AppearingAchievement()
    {
		if (DonDestr.ac13 == 1f && !this.granted13)
		{
			Steamworks.SteamUserStats.SetAchievement("13");
			Steamworks.SteamUserStats.StoreStats();
			PlayerPrefs.SetFloat("ac13PR", DonDestr.ac13);
			this.granted13 = true;
		}
	}

	private void Check14AppearingAchievement()
    {
		if (DonDestr.ac14 == 1f && !this.granted14)
		{
			Steamworks.SteamUserStats.SetAchievement("14");
			Steamworks.SteamUserStats.StoreStats();
			PlayerPrefs.SetFloat("ac14PR", DonDestr.ac14);
			this.granted14 = true;
		}
	}

	private void Check15AppearingAchievement()
    {
		if (DonDestr.ac15 == 1f && !this.granted15)
		{
			Steamworks.SteamUserStats.SetAchievement("15");
			Steamworks.SteamUserStats.StoreStats();
			PlayerPrefs.SetFloat("ac15PR", DonDestr.ac15);
			this.granted15 = true;
		}
	}

	private void Check16AppearingAchievement()
    {
		if (DonDestr.ac16 == 1f && !this.granted16)
		{
			Steamworks.SteamUserStats.SetAchievement("16");
			Steamworks.SteamUserStats.StoreStats();
			PlayerPrefs.SetFloat("ac16PR", DonDestr.ac16);
			this.granted16 = true;
		}
	}

	private void Check17AppearingAchievement()
    {
		if (DonDestr.ac17 == 1f && !this.granted17)
		{
			Steamworks.SteamUserStats.SetAchievement("17");
			Steamworks.SteamUserStats.StoreStats();
			PlayerPrefs.SetFloat("ac17PR", DonDestr.ac17);
			this.granted17 = true;
		}
	}

	private void Check18AppearingAchievement()
    {
		if (DonDestr.ac18 == 1f && !this.granted18)
		{
			Steamworks.SteamUserStats.SetAchievement("18");
			Steamworks.SteamUserStats.StoreStats();
			PlayerPrefs.SetFloat("ac18PR", DonDestr.ac18);
			this.granted18 = true;
		}
	}

	private void Check19AppearingAchievement()
    {
		if (DonDestr.ac19 == 1f && !this.granted19)
		{
			Steamworks.SteamUserStats.SetAchievement("19");
			Steamworks.SteamUserStats.StoreStats();
			PlayerPrefs.SetFloat("ac19PR", DonDestr.ac19);
			this.granted19 = true;
		}
	}

	private void Check21AppearingAchievement()
    {
		if (DonDestr.ac21 == 1f && !this.granted21)
		{
			Steamworks.SteamUserStats.SetAchievement("21");
			Steamworks.SteamUserStats.StoreStats();
			PlayerPrefs.SetFloat("ac21PR", DonDestr.ac21);
			this.granted21 = true;
		}
	}

	private void Check22AppearingAchievement()
    {
		if (DonDestr.ac22 == 1f && !this.granted22)
		{
			Steamworks.SteamUserStats.SetAchievement("22");
			Steamworks.SteamUserStats.StoreStats();
			PlayerPrefs.SetFloat("ac22PR", DonDestr.ac22);
			this.granted22 = true;
		}
	}

	private void Check23AppearingAchievement()
    {
		if (DonDestr.ac23 == 1f && !this.granted23)
		{
			Steamworks.SteamUserStats.SetAchievement("23");
			Steamworks.SteamUserStats.StoreStats();
			PlayerPrefs.SetFloat("ac23PR", DonDestr.ac23);
			this.granted23 = true;
		}
	}

	private void Check24AppearingAchievement()
    {
		if (DonDestr.ac24 == 1f && !this.granted24)
		{
			Steamworks.SteamUserStats.SetAchievement("24");
			Steamworks.SteamUserStats.StoreStats();
			PlayerPrefs.SetFloat("ac24PR", DonDestr.ac24);
			this.granted24 = true;
		}
	}

	private void Check25AppearingAchievement()
    {
		if (DonDestr.ac25 == 1f && !this.granted25)
		{
			Steamworks.SteamUserStats.SetAchievement("25");
			Steamworks.SteamUserStats.StoreStats();
			PlayerPrefs.SetFloat("ac25PR", DonDestr.ac25);
			this.granted25 = true;
		}
	}

	private void Check26AppearingAchievement()
    {
		if (DonDestr.ac26 == 1f && !this.granted26)
		{
			Steamworks.SteamUserStats.SetAchievement("26");
			Steamworks.SteamUserStats.StoreStats();
			PlayerPrefs.SetFloat("ac26PR", DonDestr.ac26);
			this.granted26 = true;
		}
	}

	private void Check27AppearingAchievement()
    {
		if (DonDestr.ac27 == 1f && !this.granted27)
		{
			Steamworks.SteamUserStats.SetAchievement("27");
			Steamworks.SteamUserStats.StoreStats();
			PlayerPrefs.SetFloat("ac27PR", DonDestr.ac27);
			this.granted27 = true;
		}
	}

	private void Check28AppearingAchievement()
    {
		if (DonDestr.ac28 == 1f && !this.granted28)
		{
			Steamworks.SteamUserStats.SetAchievement("28");
			Steamworks.SteamUserStats.StoreStats();
			PlayerPrefs.SetFloat("ac28PR", DonDestr.ac28);
			this.granted28 = true;
		}
	}

	private void Check29AppearingAchievement()
    {
		if (DonDestr.ac29 == 1f && !this.granted29)
		{
			Steamworks.SteamUserStats.SetAchievement("29");
			Steamworks.SteamUserStats.StoreStats();
			PlayerPrefs.SetFloat("ac29PR", DonDestr.ac29);
			this.granted29 = true;
		}
	}

	private void Check30AppearingAchievement()
    {
		if (DonDestr.ac30 == 1f && !this.granted30)
		{
			Steamworks.SteamUserStats.SetAchievement("30");
			Steamworks.SteamUserStats.StoreStats();
			PlayerPrefs.SetFloat("ac30PR", DonDestr.ac30);
			this.granted30 = true;
		}
	}

	private void Check48AppearingAchievement()
    {
		// Unlike the 1–30 checks, this one does not write the flag to PlayerPrefs, and ac48 is not
		// saved at quit.
		if (DonDestr.ac48 == 1f && !this.granted48)
		{
			Steamworks.SteamUserStats.SetAchievement("48");
			Steamworks.SteamUserStats.StoreStats();
			this.granted48 = true;
		}
	}

	private void Check51AppearingAchievement()
    {
		// Flags 51–66 are written only in OnApplicationQuit, not when the achievement is granted.
		if (DonDestr.ac51 == 1f && !this.granted51)
		{
			Steamworks.SteamUserStats.SetAchievement("51");
			Steamworks.SteamUserStats.StoreStats();
			UnityEngine.Debug.Log(DonDestr.ac51);
			this.granted51 = true;
		}
	}

	private void Check52AppearingAchievement()
    {
		if (DonDestr.ac52 == 1f && !this.granted52)
		{
			Steamworks.SteamUserStats.SetAchievement("52");
			Steamworks.SteamUserStats.StoreStats();
			this.granted52 = true;
		}
	}

	private void Check53AppearingAchievement()
    {
		if (DonDestr.ac53 == 1f && !this.granted53)
		{
			Steamworks.SteamUserStats.SetAchievement("53");
			Steamworks.SteamUserStats.StoreStats();
			this.granted53 = true;
		}
	}

	private void Check54AppearingAchievement()
    {
		if (DonDestr.ac54 == 1f && !this.granted54)
		{
			Steamworks.SteamUserStats.SetAchievement("54");
			Steamworks.SteamUserStats.StoreStats();
			this.granted54 = true;
		}
	}

	private void Check55AppearingAchievement()
    {
		if (DonDestr.ac55 == 1f && !this.granted55)
		{
			Steamworks.SteamUserStats.SetAchievement("55");
			Steamworks.SteamUserStats.StoreStats();
			this.granted55 = true;
		}
	}

	private void Check56AppearingAchievement()
    {
		if (DonDestr.ac56 == 1f && !this.granted56)
		{
			Steamworks.SteamUserStats.SetAchievement("56");
			Steamworks.SteamUserStats.StoreStats();
			this.granted56 = true;
		}
	}

	private void Check57AppearingAchievement()
    {
		if (DonDestr.ac57 == 1f && !this.granted57)
		{
			Steamworks.SteamUserStats.SetAchievement("57");
			Steamworks.SteamUserStats.StoreStats();
			this.granted57 = true;
			UnityEngine.Debug.Log(DonDestr.ac57);
		}
	}

	private void Check58AppearingAchievement()
    {
		if (DonDestr.ac58 == 1f && !this.granted58)
		{
			Steamworks.SteamUserStats.SetAchievement("58");
			Steamworks.SteamUserStats.StoreStats();
			this.granted58 = true;
		}
	}

	private void Check59AppearingAchievement()
    {
		if (DonDestr.ac59 == 1f && !this.granted59)
		{
			Steamworks.SteamUserStats.SetAchievement("59");
			Steamworks.SteamUserStats.StoreStats();
			this.granted59 = true;
		}
	}

	private void Check60AppearingAchievement()
    {
		if (DonDestr.ac60 == 1f && !this.granted60)
		{
			Steamworks.SteamUserStats.SetAchievement("60");
			Steamworks.SteamUserStats.StoreStats();
			this.granted60 = true;
		}
	}

	private void Check61AppearingAchievement()
    {
		if (DonDestr.ac61 == 1f && !this.granted61)
		{
			Steamworks.SteamUserStats.SetAchievement("61");
			Steamworks.SteamUserStats.StoreStats();
			this.granted61 = true;
		}
	}

	private void Check62AppearingAchievement()
    {
		if (DonDestr.ac62 == 1f && !this.granted62)
		{
			Steamworks.SteamUserStats.SetAchievement("62");
			Steamworks.SteamUserStats.StoreStats();
			this.granted62 = true;
		}
	}

	private void Check63AppearingAchievement()
    {
		if (DonDestr.ac63 == 1f && !this.granted63)
		{
			Steamworks.SteamUserStats.SetAchievement("63");
			Steamworks.SteamUserStats.StoreStats();
			this.granted63 = true;
		}
	}

	private void Check64AppearingAchievement()
    {
		if (DonDestr.ac64 == 1f && !this.granted64)
		{
			Steamworks.SteamUserStats.SetAchievement("64");
			Steamworks.SteamUserStats.StoreStats();
			this.granted64 = true;
		}
	}

	private void Check65AppearingAchievement()
    {
		if (DonDestr.ac65 == 1f && !this.granted65)
		{
			Steamworks.SteamUserStats.SetAchievement("65");
			Steamworks.SteamUserStats.StoreStats();
			this.granted65 = true;
		}
	}

	private void Check66AppearingAchievement()
    {
		if (DonDestr.ac66 == 1f && !this.granted66)
		{
			Steamworks.SteamUserStats.SetAchievement("66");
			Steamworks.SteamUserStats.StoreStats();
			this.granted66 = true;
		}
	}

	private void Check04AppearingAchievement()
    {
		if (DonDestr.ac4 == 1f && !this.granted4)
		{
			Steamworks.SteamUserStats.SetAchievement("4");
			Steamworks.SteamUserStats.StoreStats();
			PlayerPrefs.SetFloat("ac4PR", DonDestr.ac4);
			this.granted4 = true;
		}
	}

	private void Check32AppearingAchievement()
    {
		// The perk test runs only once MyChar2.endgame is set, so choosing a perk alone grants
		// nothing.
		if (MyChar2.endgame)
		{
			// perk holds a single string, so at most one of achievements 32–47 can match in a
			// given final run. If perk is null, string == returns false, so nothing is granted and
			// no error is thrown.
			if (DonDestr.perk == "vanpach" && !this.granted32)
			{
				UnityEngine.Debug.Log(DonDestr.perk);
				Steamworks.SteamUserStats.SetAchievement("32");
				Steamworks.SteamUserStats.StoreStats();
				this.granted32 = true;
			}
		}
	}

	private void Check33AppearingAchievement()
    {
		if (MyChar2.endgame)
		{
			if (DonDestr.perk == "adren" && !this.granted33)
			{
				UnityEngine.Debug.Log(DonDestr.perk);
				Steamworks.SteamUserStats.SetAchievement("33");
				Steamworks.SteamUserStats.StoreStats();
				this.granted33 = true;
			}
		}
	}

	private void Check34AppearingAchievement()
    {
		if (MyChar2.endgame)
		{
			if (DonDestr.perk == "inyan" && !this.granted34)
			{
				UnityEngine.Debug.Log(DonDestr.perk);
				Steamworks.SteamUserStats.SetAchievement("34");
				Steamworks.SteamUserStats.StoreStats();
				this.granted34 = true;
			}
		}
	}

	private void Check35AppearingAchievement()
    {
		if (MyChar2.endgame)
		{
			if (DonDestr.perk == "egorka" && !this.granted35)
			{
				UnityEngine.Debug.Log(DonDestr.perk);
				Steamworks.SteamUserStats.SetAchievement("35");
				Steamworks.SteamUserStats.StoreStats();
				this.granted35 = true;
			}
		}
	}

	private void Check36AppearingAchievement()
    {
		if (MyChar2.endgame)
		{
			if (DonDestr.perk == "glasses" && !this.granted36)
			{
				UnityEngine.Debug.Log(DonDestr.perk);
				Steamworks.SteamUserStats.SetAchievement("36");
				Steamworks.SteamUserStats.StoreStats();
				this.granted36 = true;
			}
		}
	}

	private void Check37AppearingAchievement()
    {
		if (MyChar2.endgame)
		{
			if (DonDestr.perk == "onelife" && !this.granted37)
			{
				UnityEngine.Debug.Log(DonDestr.perk);
				Steamworks.SteamUserStats.SetAchievement("37");
				Steamworks.SteamUserStats.StoreStats();
				this.granted37 = true;
			}
		}
	}

	private void Check38AppearingAchievement()
    {
		if (MyChar2.endgame)
		{
			if (DonDestr.perk == "allerg" && !this.granted38)
			{
				UnityEngine.Debug.Log(DonDestr.perk);
				Steamworks.SteamUserStats.SetAchievement("38");
				Steamworks.SteamUserStats.StoreStats();
				this.granted38 = true;
			}
		}
	}

	private void Check39AppearingAchievement()
    {
		if (MyChar2.endgame)
		{
			if (DonDestr.perk == "tehnik" && !this.granted39)
			{
				UnityEngine.Debug.Log(DonDestr.perk);
				Steamworks.SteamUserStats.SetAchievement("39");
				Steamworks.SteamUserStats.StoreStats();
				this.granted39 = true;
			}
		}
	}

	private void Check40AppearingAchievement()
    {
		if (MyChar2.endgame)
		{
			if (DonDestr.perk == "ghost" && !this.granted40)
			{
				UnityEngine.Debug.Log(DonDestr.perk);
				Steamworks.SteamUserStats.SetAchievement("40");
				Steamworks.SteamUserStats.StoreStats();
				this.granted40 = true;
			}
		}
	}

	private void Check41AppearingAchievement()
    {
		if (MyChar2.endgame)
		{
			if (DonDestr.perk == "detektiv" && !this.granted41)
			{
				UnityEngine.Debug.Log(DonDestr.perk);
				Steamworks.SteamUserStats.SetAchievement("41");
				Steamworks.SteamUserStats.StoreStats();
				this.granted41 = true;
			}
		}
	}

	private void Check42AppearingAchievement()
    {
		if (MyChar2.endgame)
		{
			if (DonDestr.perk == "zozh" && !this.granted42)
			{
				UnityEngine.Debug.Log(DonDestr.perk);
				Steamworks.SteamUserStats.SetAchievement("42");
				Steamworks.SteamUserStats.StoreStats();
				this.granted42 = true;
			}
		}
	}

	private void Check43AppearingAchievement()
    {
		if (MyChar2.endgame)
		{
			if (DonDestr.perk == "kulaki" && !this.granted43)
			{
				UnityEngine.Debug.Log(DonDestr.perk);
				Steamworks.SteamUserStats.SetAchievement("43");
				Steamworks.SteamUserStats.StoreStats();
				this.granted43 = true;
			}
		}
	}

	private void Check44AppearingAchievement()
    {
		if (MyChar2.endgame)
		{
			if (DonDestr.perk == "divnmir" && !this.granted44)
			{
				UnityEngine.Debug.Log(DonDestr.perk);
				Steamworks.SteamUserStats.SetAchievement("44");
				Steamworks.SteamUserStats.StoreStats();
				this.granted44 = true;
			}
		}
	}

	private void Check45AppearingAchievement()
    {
		if (MyChar2.endgame)
		{
			if (DonDestr.perk == "shum" && !this.granted45)
			{
				UnityEngine.Debug.Log(DonDestr.perk);
				Steamworks.SteamUserStats.SetAchievement("45");
				Steamworks.SteamUserStats.StoreStats();
				this.granted45 = true;
			}
		}
	}

	private void Check46AppearingAchievement()
    {
		if (MyChar2.endgame)
		{
			if (DonDestr.perk == "gnoy" && !this.granted46)
			{
				UnityEngine.Debug.Log(DonDestr.perk);
				Steamworks.SteamUserStats.SetAchievement("46");
				Steamworks.SteamUserStats.StoreStats();
				this.granted46 = true;
			}
		}
	}

	private void Check47AppearingAchievement()
    {
		if (MyChar2.endgame)
		{
			if (DonDestr.perk == "drunk" && !this.granted47)
			{
				UnityEngine.Debug.Log(DonDestr.perk);
				Steamworks.SteamUserStats.SetAchievement("47");
				Steamworks.SteamUserStats.StoreStats();
				this.granted47 = true;
			}
		}
	}

	public Steamworks.CGameID m_GameID;

	public Steamworks.AppId_t appID;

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

	public static float effectsOFF;

	public static string perk;
}
