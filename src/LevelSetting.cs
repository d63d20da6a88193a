/*
 * Drives the level-select screen, with one button handler per level. Start reads the saved
 * progress in PlayerPrefs and unlocks the matching level buttons. Each LevelN handler stores
 * LevelNumber and TrackNumber, opens the instruction panel and fills it with that level's mode,
 * goal, racer count, map and description. race then loads the "Game" scene, which reads the values
 * the last LevelN call stored, and back closes the panel again. Update shows the car name for the
 * saved BusNumber on every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelSetting : MonoBehaviour {

	private int LevelNumber;
	private int lockNumb;
	private int levelNumberDesert;
	private int lockNumbDesert;

	/// <summary>
	/// Parallel to loc: btn[i] and loc[i] belong to the same level button, and Start enables the
	/// first lockNumb - 1 entries of each.
	/// </summary>
	public GameObject[] btn;
	public GameObject[] loc;
	public AudioSource button;
	public AudioSource RaceButton;
	public Canvas loading;
	public GameObject instr;
	/// <summary>
	/// mode, lap, maps and the texts below make up the instruction panel; each LevelN call
	/// overwrites all of them, so the panel only ever shows the level clicked last.
	/// </summary>
	public Image mode;
	public Sprite clasmode;
	public Sprite knockmode;
	public Sprite timemode;
	public Sprite onemode;
	public Image lap;
	public Sprite laps;
	public Sprite knocks;
	public Sprite time;
	public Text lapknocktime;
	public Text racernum;
	public Text carname;
	public Image maps;
	public Sprite map1;
	public Sprite map2;
	public Sprite map3;
	public Text Descr;


	/// <summary>
	/// The saved "lockNumb" only ever rises here. If the last chosen LevelNumber is higher, it is
	/// raised to match, and a lower LevelNumber never lowers it.
	/// </summary>
	void Start()
	{
		if (PlayerPrefs.GetInt ("lockNumb") < PlayerPrefs.GetInt ("LevelNumber")) {
			PlayerPrefs.SetInt ("lockNumb", PlayerPrefs.GetInt ("LevelNumber"));
		} 
		print ("lock level " + PlayerPrefs.GetInt ("LevelNumber"));
		print ("lock " + PlayerPrefs.GetInt ("lockNumb"));
		// Unlocks buttons 0 through lockNumb - 2. For example, lockNumb 3 unlocks btn[0] and
		// btn[1] and hides loc[0] and loc[1]. A value of 0 or 1 unlocks none. Both arrays need at
		// least lockNumb - 1 elements, or indexing throws.
		for(int i = 0; i < PlayerPrefs.GetInt ("lockNumb") - 1; i++)
		{
			btn [i].GetComponent<Button> ().interactable = true;
			loc [i].SetActive (false);
		}
		// Resets the "winning" flag every time this screen opens.
		PlayerPrefs.SetInt ("winning", 0);

	}



	/// <summary>
	/// Polls PlayerPrefs every frame, so a car change saved elsewhere shows up without a refresh.
	/// BusNumber values outside 0–4 leave the label unchanged.
	/// </summary>
	void Update () {
		if (PlayerPrefs.GetInt ("BusNumber") == 0) {
			carname.text = "Mercedes";
		} else if (PlayerPrefs.GetInt ("BusNumber") == 1) {
			carname.text = "Shubert";
		} else if (PlayerPrefs.GetInt ("BusNumber") == 2) {
			carname.text = "Jafeerson";
		} else if (PlayerPrefs.GetInt ("BusNumber") == 3) {
			carname.text = "Lassiter";
		} else if (PlayerPrefs.GetInt ("BusNumber") == 4) {
			carname.text = "SmithCoupe";
		}
	}

	/// <summary>
	/// The twelve level handlers follow one layout: levels 1–3 are Classic, 4–6 Elimination, 7–9
	/// Time Trial and 10–12 One Versus One. Within each group, TrackNumber and the map cycle
	/// through 1, 2, 3, so TrackNumber = (LevelNumber - 1) % 3 + 1. For example, level 8 uses track
	/// 2 and map2.
	/// </summary>
	public  void Level1(){
		// A SoundOnOff of 0 means sound is on; every handler in this class checks it before
		// playing a click.
		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			button.Play ();
		}
		// Stored right away, before race is pressed. If the player clicks back and leaves without
		// racing, the value is still kept, and Start will use it to raise lockNumb the next time
		// this screen opens.
		PlayerPrefs.SetInt("LevelNumber",1);
		PlayerPrefs.SetInt ("TrackNumber", 1);
		instr.SetActive (true);
		mode.sprite = clasmode;
		lap.sprite = laps;
		lapknocktime.text = "1";
		// Classic, Elimination and Time Trial show 6 racers; One Versus One shows 2.
		racernum.text = "6";
		maps.sprite = map1;

		Descr.text = "Classic is the usual race mode, where the player races against a number of other racers try to cross the finish line first and the number of racers are always 6.";
	}
	public  void Level2(){
		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			button.Play ();
		}
		PlayerPrefs.SetInt("LevelNumber",2);
		PlayerPrefs.SetInt ("TrackNumber", 2);
		instr.SetActive (true);
		mode.sprite = clasmode;
		lap.sprite = laps;
		lapknocktime.text = "1";
		racernum.text = "6";
		maps.sprite = map2;
		Descr.text = "Classic is the usual race mode, where the player races against a number of other racers try to cross the finish line first and the number of racers are always 6.";

	}
	public  void Level3(){
		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			button.Play ();
		}
		PlayerPrefs.SetInt("LevelNumber",3);
		PlayerPrefs.SetInt ("TrackNumber", 3);
		instr.SetActive (true);
		mode.sprite = clasmode;
		lap.sprite = laps;
		lapknocktime.text = "1";
		racernum.text = "6";
		maps.sprite = map3;
		Descr.text = "Classic is the usual race mode, where the player races against a number of other racers try to cross the finish line first and the number of racers are always 6.";

	}
	public  void Level4(){
		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			button.Play ();
		}
		PlayerPrefs.SetInt("LevelNumber",4);
		PlayerPrefs.SetInt ("TrackNumber", 1);
		instr.SetActive (true);
		mode.sprite = knockmode;
		// Elimination swaps in the knocks sprite, and the "5" next to it is a count of knocks
		// rather than laps.
		lap.sprite = knocks;
		lapknocktime.text = "5";
		racernum.text = "6";
		maps.sprite = map1;
		Descr.text = "In Elimination mode, the player faces off against other racer. The targets are other cars that are traveling the track. The event ends when the Player runs out or the maximum number of Checkpoints has been achieved.";


	}
	public  void Level5(){
		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			button.Play ();
		}
		PlayerPrefs.SetInt("LevelNumber",5);
		PlayerPrefs.SetInt ("TrackNumber", 2);
		instr.SetActive (true);
		mode.sprite = knockmode;
		lap.sprite = knocks;
		lapknocktime.text = "5";
		racernum.text = "6";
		maps.sprite = map2;
		Descr.text = "In Elimination mode, the player faces off against other racer. The targets are other cars that are traveling the track. The event ends when the Player runs out or the maximum number of Checkpoints has been achieved.";
	}
	public  void Level6(){
		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			button.Play ();
		}
		PlayerPrefs.SetInt("LevelNumber",6);
		PlayerPrefs.SetInt ("TrackNumber", 3);
		instr.SetActive (true);
		mode.sprite = knockmode;
		lap.sprite = knocks;
		lapknocktime.text = "5";
		racernum.text = "6";
		maps.sprite = map3;
		Descr.text = "In Elimination mode, the player faces off against other racer. The targets are other cars that are traveling the track. The event ends when the Player runs out or the maximum number of Checkpoints has been achieved.";
	}
	public  void Level7(){
		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			button.Play ();
		}
		PlayerPrefs.SetInt("LevelNumber",7);
		PlayerPrefs.SetInt ("TrackNumber", 1);
		instr.SetActive (true);
		mode.sprite = timemode;
		lap.sprite = time;
		// The Time Trial goal is shown as the fixed text "01:30".
		lapknocktime.text = "01:30";
		racernum.text = "6";
		maps.sprite = map1;
		Descr.text = "In Time Trail mode, Track is on for 100 Seconds, where the player races against a number of other racers. Try to cross the finish line first.";

	}
	public  void Level8(){
		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			button.Play ();
		}
		PlayerPrefs.SetInt("LevelNumber",8);
		PlayerPrefs.SetInt ("TrackNumber", 2);
		instr.SetActive (true);
		mode.sprite = timemode;
		lap.sprite = time;
		lapknocktime.text = "01:30";
		racernum.text = "6";
		maps.sprite = map2;
		Descr.text = "In Time Trail mode, Track is on for 100 Seconds, where the player races against a number of other racers. Try to cross the finish line first.";

	}
	public  void Level9(){
		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			button.Play ();
		}
		PlayerPrefs.SetInt("LevelNumber",9);
		PlayerPrefs.SetInt ("TrackNumber", 3);
		instr.SetActive (true);
		mode.sprite = timemode;
		lap.sprite = time;
		lapknocktime.text = "01:30";
		racernum.text = "6";
		maps.sprite = map3;
		Descr.text = "In Time Trail mode, Track is on for 100 Seconds, where the player races against a number of other racers. Try to cross the finish line first.";

	}
	public  void Level10(){
		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			button.Play ();
		}
		PlayerPrefs.SetInt("LevelNumber",10);
		PlayerPrefs.SetInt ("TrackNumber", 1);
		instr.SetActive (true);
		mode.sprite = onemode;
		lap.sprite = laps;
		lapknocktime.text = "1";
		// One Versus One reuses the laps sprite with one lap and drops the racer count to 2.
		racernum.text = "2";
		maps.sprite = map1;
		Descr.text = "One Versus One is exactly the same as Classic, except that the player faces off against just one racer using a different car. Try to cross the finish line first.";
	}
	public  void Level11(){
		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			button.Play ();
		}
		PlayerPrefs.SetInt("LevelNumber",11);
		PlayerPrefs.SetInt ("TrackNumber", 2);
		instr.SetActive (true);
		mode.sprite = onemode;
		lap.sprite = laps;
		lapknocktime.text = "1";
		racernum.text = "2";
		maps.sprite = map2;
		Descr.text = "One Versus One is exactly the same as Classic, except that the player faces off against just one racer using a different car. Try to cross the finish line first.";

	}
	public  void Level12(){
		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			button.Play ();
		}
		PlayerPrefs.SetInt("LevelNumber",12);
		PlayerPrefs.SetInt ("TrackNumber", 3);
		instr.SetActive (true);
		mode.sprite = onemode;
		lap.sprite = laps;
		lapknocktime.text = "1";
		racernum.text = "2";
		maps.sprite = map3;
		Descr.text = "One Versus One is exactly the same as Classic, except that the player faces off against just one racer using a different car. Try to cross the finish line first.";
	}
	/// <summary>
	/// Depends on a LevelN handler having run first, since the loaded scene takes its level and
	/// track from PlayerPrefs. The loading canvas is enabled just before the scene switch, so it is
	/// visible during the load.
	/// </summary>
	public void race()
	{
		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			RaceButton.Play ();
		}
		loading.enabled = true;
		Application.LoadLevel("Game");
	}
	/// <summary>
	/// Only hides the instruction panel. LevelNumber and TrackNumber keep whatever the last LevelN
	/// call stored.
	/// </summary>
	public void back()
	{
		if(PlayerPrefs.GetInt("SoundOnOff") == 0)
		{
			button.Play();
		}
		instr.SetActive (false);
	}
}
