/*
 * Manages level 9's pair of stars and its completion. Start hides any star saved as collected.
 * Update picks up a star within one unit of happy and makes its spot the new respawn point. After
 * Movements.happyshoulddance becomes 1, it waits 2.4 seconds, then saves the stars and the level,
 * resets the shared static flags and loads the level menu.
 */
using UnityEngine;

public class level9script : MonoBehaviour
{
public GameObject happy;
public GameObject star1;
public int star1int;
public GameObject star2;
public int star2int;
/// <summary>
/// Sentinel timer: 0 means not started, 1 means already finished, and any other value is the
/// Time.time at which the level completes.
/// </summary>
public float timer;

public GameObject poofeffectbig;

void Start()
{	
	if (PlayerPrefs.GetInt("9star1") == 1)
		{
		star1.transform.localScale = new Vector3(0, 0, 0);
		star1int=1;
		}
		
	if (PlayerPrefs.GetInt("9star2") == 1)
		{
		star2.transform.localScale = new Vector3(0, 0, 0);
		star2int=1;
		}
}

void Update()
{
	
	if(Vector3.Distance(star1.transform.position, happy.transform.position) < 1)
	{
		if(star1int==0)
		{
		Movements.happyinitialposition = new Vector3(star1.transform.position.x,1,star1.transform.position.z);
		star1.transform.localScale = new Vector3(0, 0, 0);
		star1int=1;
		Instantiate(poofeffectbig,star1.transform.position,transform.rotation);
		}
	}

	if(Vector3.Distance(star2.transform.position, happy.transform.position) < 1)
	{
		if(star2int==0)
		{
		Movements.happyinitialposition = new Vector3(star2.transform.position.x,1,star2.transform.position.z);
		star2.transform.localScale = new Vector3(0, 0, 0);
		star2int=1;
		Instantiate(poofeffectbig,star2.transform.position,transform.rotation);
		}
	}
		
	if(Movements.happyshoulddance==1 && timer==0)	timer = Time.time + 2.4f;
	
	if(Time.time > timer && timer!=0 && timer!=1)
	{
	 		 // This is the only place star pickups are saved, so they count only if the level is
	 		 // completed.
	 		 if (star1int==1)PlayerPrefs.SetInt("9star1", 1);
	 		 if (star2int==1)PlayerPrefs.SetInt("9star2", 1);

	   	 timer=1;
	   	 
		 Pause.gamepaused = 0;
		 Movements.isjumping=0;
		 
		 // Statics keep their values across scenes, so they are reset here before loading the
		 // menu.
		 keybronze.bronzekeyobtained=0;
		 keybronze.touchedbronzelock=0;
		 keysilver.silverkeyobtained=0;
		 keysilver.touchedsilverlock=0;
		 keygold.goldkeyobtained=0;
		 keygold.touchedgoldlock=0;
		 gategold.gothit=0;
		 gatesilver.gothit=0;
		 gatebronze.gothit=0;
		 Movements.gamegotreset=0;
		 Movements.happyshoulddance=0;
		 
		PlayerPrefs.SetInt("level9", 1);
		
		Application.LoadLevel("level menu");
	}
}
}
