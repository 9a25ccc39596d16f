/*
 * Handles level 8's two stars and its finish. Start hides stars already saved as collected. Update
 * collects a star that comes within one unit of happy and moves the respawn point onto it. Once
 * Movements.happyshoulddance is 1, it waits 2.4 seconds, saves the stars and the level's
 * completion, clears the shared static flags and loads the level menu.
 */
using UnityEngine;

public class level8script : MonoBehaviour
{
public GameObject happy;
public GameObject star1;
public int star1int;
public GameObject star2;
public int star2int;
/// <summary>
/// 0 means the finish delay has not started and 1 means the level already finished; any other value
/// is the Time.time at which finishing happens.
/// </summary>
public float timer;

public GameObject poofeffectbig;

void Start()
{	
	if (PlayerPrefs.GetInt("8star1") == 1)
		{
		star1.transform.localScale = new Vector3(0, 0, 0);
		star1int=1;
		}
		
	if (PlayerPrefs.GetInt("8star2") == 1)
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
	 		 // Stars reach PlayerPrefs only here, so a pickup is kept only if the level finishes.
	 		 if (star1int==1)PlayerPrefs.SetInt("8star1", 1);
	 		 if (star2int==1)PlayerPrefs.SetInt("8star2", 1);

	   	 timer=1;
	   	 
		 Pause.gamepaused = 0;
		 Movements.isjumping=0;	

		 // Static fields survive the scene load, so they are cleared before the next level starts.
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
		 
		PlayerPrefs.SetInt("level8", 1);
		
		Application.LoadLevel("level menu");
	}
}
}
