/*
 * Handles level 3's two stars and the level's finish. Start hides any star already saved in
 * PlayerPrefs. Update collects a star once happy is within one unit of it. After
 * Movements.happyshoulddance becomes 1, Update waits 2.4 seconds, saves the stars, resets the
 * shared static flags and loads the level menu.
 */
using UnityEngine;
public class level3script : MonoBehaviour {
		public GameObject happy;
		public GameObject star1;
		public GameObject star2;
		public int star1int;
		public int star2int;
		/// <summary>
		/// 0 means idle, 1 means the finish already ran, and any armed value is at least 2.4.
		/// </summary>
		public float timer;
		public GameObject poofeffectbig;
// Use this for initialization
void Start()
{
	if (PlayerPrefs.GetInt("3star1") == 1)
	{
	star1.transform.localScale= new Vector3(0,0,0);
	star1int=1;
	}
	if (PlayerPrefs.GetInt("3star2") == 1)
	{
	star2.transform.localScale= new Vector3(0,0,0);
	star2int=1;
	}
}
// Update is called once per frame
void Update ()
{
	if(Vector3.Distance(star1.transform.position, happy.transform.position) < 1 && star1int==0)
	{
	// The collected star's x and z, at height 1, become happy's new starting point.
	Movements.happyinitialposition = new Vector3(star1.transform.position.x, 1, star1.transform.position.z);
	star1.transform.localScale= new Vector3(0,0,0);
	star1int=1;	
	Instantiate(poofeffectbig, star1.transform.position, transform.rotation);
	}
	
	if(Vector3.Distance(star2.transform.position, happy.transform.position) < 1 && star2int==0)
	{
	Movements.happyinitialposition = new Vector3(star2.transform.position.x, 1, star2.transform.position.z);
	star2.transform.localScale= new Vector3(0,0,0);
	star2int=1;	
	Instantiate(poofeffectbig, star2.transform.position, transform.rotation);
	}
 
if (Movements.happyshoulddance==1 && timer == 0){
// Example: flagged at Time.time 10, timer becomes 12.4, and the finish runs on the first frame
// after that.
timer = Time.time + 2.4f;		
	}
if (timer < Time.time && timer != 0 && timer != 1)
	{
	// Stars are only written here, so a star picked up without finishing the level is not kept.
	if (star1int==1)
			{
			PlayerPrefs.SetInt("3star1", 1);
			}
	if (star2int==1)
			{
			PlayerPrefs.SetInt("3star2", 1);
			}
	timer=1;
	Pause.gamepaused = 0;
	Movements.isjumping = 0;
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
	// Marks the level as completed before the menu scene replaces this one.
	PlayerPrefs.SetInt("level3", 1);
	Application.LoadLevel("level menu");
	}
}
}
