/*
 * Picks music and ambience by scene name at start, then turns static flags, some raised by
 * Movements, into sounds each frame. The menu scene gets menu music with rain, the "start" scene
 * gets the intro clips, and any other scene gets rain plus one of four level tracks at random. In
 * Update, a hit swaps the ambience to a losing clip for 4 s at lower music volume, running
 * alternates footsteps between two speakers, and a jump plays a random jump clip. A cleared or
 * abandoned level fades the music out.
 */
using UnityEngine;
	
	[System.Serializable]
 public class Soundeffect : MonoBehaviour {
 public float x=1;
 public float timer2;
 public static int happyisrunning;
 public static int happygothit;
 public static int happyisjumping;
 public AudioClip running;
 public AudioClip running2;
  public AudioClip losing1;
 public AudioClip level1;
 public AudioClip level2;
 public AudioClip level3;
 public AudioClip level4;
 public AudioClip intro;
 public AudioClip menu;
  public AudioClip rain;
  public AudioClip win;
   public AudioClip hintro;
 
 public AudioClip[] jump;
 public GameObject speaker1;
 public GameObject speaker2;
 public GameObject ambientspeaker;
 public GameObject levelspeaker;
 public int doonce;
 public int doonce2;
 public float timer;
 public int randnum;
 public int currentlevel;
 public string levelmenu="level menu";
 public static int levelcleared;
 public static int levelabandoned;
 public string startl="start";
 public int doonce3;
 
	void Start () {
	// currentlevel is 0 for the menu scene, 1 for the start scene and 2 for any other scene.
	if(Application.loadedLevelName==levelmenu)
	{
	currentlevel=0;
	}
	else if(Application.loadedLevelName==startl)
	{
	currentlevel=1;
	}
	else
	{
	currentlevel=2;
	}
	
	
	if(currentlevel==0)
	{
 	levelspeaker.audio.clip=menu;
 	levelspeaker.audio.Play();
 	ambientspeaker.audio.clip=rain;
 	ambientspeaker.audio.Play();
	}
	else if(currentlevel==1)
	{
 	levelspeaker.audio.clip=intro;
 	levelspeaker.audio.Play();
 	ambientspeaker.audio.clip=hintro;
 	ambientspeaker.audio.Play();
	}
	else
	{
	ambientspeaker.audio.clip=rain;
 	ambientspeaker.audio.Play();
	// Integer Random.Range excludes its upper bound, so randnum is 1 to 4, one value per level
	// track.
	randnum=Random.Range(1,5);
		if(randnum==1)
		{
		levelspeaker.audio.clip=level1;
		}
		else if(randnum==2)
		{
		levelspeaker.audio.clip=level2;
		}
		else if(randnum==3)
		{
		levelspeaker.audio.clip=level3;
		}
		else
		{
		levelspeaker.audio.clip=level4;
		}
 	levelspeaker.audio.Play();
	}
 	levelspeaker.audio.volume=0.75f;
	}
	
	void Update () {
	
	// A hit is consumed at once; the losing clip replaces the ambience and timer2 marks the end of
	// a 4 s window.
	if(happygothit==1)
	{
	happygothit=0;
	timer2=Time.time+4;
	levelspeaker.audio.volume=0.5f;
	ambientspeaker.audio.clip=losing1;
 	ambientspeaker.audio.Play();
	}
	
	// After the window ends, rain and volume 0.75 return; timer2 of 0 means no window is active.
	if (timer2>= Time.time) {
	
	}
	else if(timer2!=0)
	{
	ambientspeaker.audio.clip=rain;
 	ambientspeaker.audio.Play();
	levelspeaker.audio.volume=0.75f;
	timer2=0;
	}
	
	
 if(happyisrunning==1)
 {
 // When running begins, timer starts at the current time, so the first footstep plays without
 // delay; doonce is cleared once running stops and no jump is pending.
 if(doonce==0)
 {
 doonce=1;
 timer=Time.time;
 }
 if(timer>Time.time)
 {
 	//do nothing
 }
 else if(doonce2==0)
 {
 speaker1.audio.clip=running;
 speaker1.audio.Stop();
 speaker1.audio.Play();
 if(Input.GetButton("sprint"))
  {
   	timer=Time.time+0.264f;
  }
  else
  {
    timer=Time.time+0.396f;
  }
 doonce2=1;
 }
 if(timer>Time.time)
 {
 	//do nothing
 }
 else if(doonce2==1)
 {
 speaker2.audio.clip=running2;
 speaker2.audio.Stop();
 speaker2.audio.Play();
 if(Input.GetButton("sprint"))
  {
   	timer=Time.time+0.264f;
  }
  else
  {
    timer=Time.time+0.396f;
  }
 doonce2=0;
 }
 
 }
 if(happyisjumping==1)
 {
 happyisjumping=0;
 // Integer Random.Range(0,3) picks index 0, 1 or 2, so jump needs at least three clips.
 speaker1.audio.clip=jump[Random.Range(0,3)];
 speaker1.audio.Play();
 }
 else if(happyisrunning==0)
 {
 doonce=0;
 }
 
 if(levelcleared==1)
 {
  levelcleared=0;
  

 	doonce3=1;
    speaker1.audio.volume=100;
    speaker1.audio.clip=win;
    speaker1.audio.Play();
 
 
 }
  if(levelabandoned==1)
 {
  levelabandoned=0;
 	doonce3=1;
 }
 // Starting from x=1, music volume drops by 1 per second, so it is silent after about a second;
 // speaker1 fades only once loadingmodel.ready is 1.
 if(doonce3==1)
 {
 	x=x-Time.deltaTime;
 	levelspeaker.audio.volume=x;
 	if(loadingmodel.ready==1)
 	{
 		speaker1.audio.volume=speaker1.audio.volume-Time.deltaTime;
 	}
 }
 
 }  
 
}
