/*
 * Tracks level 11's two stars and returns to the level menu after a win. Start hides stars already
 * saved in PlayerPrefs. Update collects a star when happy is within 1 unit: it hides the star,
 * spawns poofeffectbig and stores the star's x and z in Movements.happyinitialposition. Once
 * Movements.happyshoulddance is 1, the script waits 2.4 seconds, then saves stars and the level
 * and loads the menu.
 */
using UnityEngine;

public class level11script : MonoBehaviour {
	public GameObject happy;
	public GameObject star1;
	public GameObject star2;
	public int star1int;
	public int star2int;
	public float timer;
	public GameObject poofeffectbig;
	// Use this for initialization
	void Start () {
		if (PlayerPrefs.GetInt("11star1") == 1)
		{
			star1.transform.localScale  = new Vector3(0,0,0);
			star1int = 1;
		}
		
		if (PlayerPrefs.GetInt("11star2") == 1)
		{
			star2.transform.localScale  = new Vector3(0,0,0);
			star2int = 1;
		}
	}
	
	// Update is called once per frame
	void Update () {
		if (Vector3.Distance(star1.transform.position, happy.transform.position) < 1 && star1int == 0)
		{
			Movements.happyinitialposition = new Vector3 (star1.transform.position.x, 1, star1.transform.position.z);
			star1.transform.localScale  = new Vector3(0,0,0);
			star1int = 1;
			Instantiate(poofeffectbig, star1.transform.position, transform.rotation);
		}
		
		if (Vector3.Distance(star2.transform.position, happy.transform.position) < 1 && star2int == 0)
		{
			Movements.happyinitialposition = new Vector3 (star2.transform.position.x, 1, star2.transform.position.z);
			star2.transform.localScale  = new Vector3(0,0,0);
			star2int = 1;
			Instantiate(poofeffectbig, star2.transform.position, transform.rotation);
		}
		
		if (Movements.happyshoulddance == 1 && timer == 0)
			timer = Time.time + 2.4f;
		
		// timer means 0 for not started and 1 for done, so the exit fires once; e.g. a dance at
		// Time.time 5 sets 7.4, and the first frame after 7.4 exits.
		if (timer < Time.time && timer != 0 && timer != 1)
		{
			if (star1int == 1)
				PlayerPrefs.SetInt("11star1", 1);
			if (star2int == 1)
				PlayerPrefs.SetInt("11star2", 1);
			timer = 1;
			Pause.gamepaused = 0;
			Movements.isjumping = 0;
			// Static values outlive the scene change, so these are reset to keep the next level
			// from starting with keys held or gates hit.
			keybronze.bronzekeyobtained = 0;
			keybronze.touchedbronzelock = 0;
			keysilver.silverkeyobtained = 0;
			keysilver.touchedsilverlock = 0;
			keygold.goldkeyobtained = 0;
			keygold.touchedgoldlock = 0;
			gategold.gothit = 0;
	        gatesilver.gothit = 0;
	        gatebronze.gothit = 0;
	        Movements.gamegotreset = 0;
			Movements.happyshoulddance = 0;
	        PlayerPrefs.SetInt ("level11", 1);
			Application.LoadLevel("level menu");
		}
	}
}
