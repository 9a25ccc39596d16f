/*
 * Runs a tutorial for a level with two locks and keys, using text messages and a pointer arrow.
 * Pause and loading handling match the other minimap scripts. Timed hints then advance doonce from
 * 0 to 4, three seconds apart. After that, key, gate and distance-to-monkeybhancha checks advance
 * it from 4 to 10, with each step setting the message and the pointer's destination.
 */
using UnityEngine;

public class minimap1 : MonoBehaviour
{
public Vector3 previousposition;
public GameObject happysingh;
public GameObject happyicon;
public float x;
public float z;
public int doonce;
public GUIText instructionstext;
public GameObject pointer;
public float angle1;
public float slope1;
public Vector3 destination;
public GameObject[] gate;
public GameObject[] key;
public GameObject[] tip;
public float screenx;
public float screeny;
public float screenratio;
public GameObject monkeybhancha;
public Vector3 pointersize; 
public int doonce2;

void Start()
{
	screenx = Screen.width;
	screeny = Screen.height;
	screenratio = screenx/screeny;
	
	destination = new Vector3(key[0].transform.position.x,-51 ,key[0].transform.position.z);
	x = Time.time + 1;
	instructionstext.guiText.fontSize = (int)(0.0597345f * Screen.height);
	pointersize = pointer.transform.localScale;
}

void Update()
{
		if(Pause.gamepaused == 1) 
		{
			if(doonce2 == 0) 
			{
			doonce2 = 1;
			instructionstext.transform.position =  new Vector3(-0.5f,0,0);
			instructionstext.guiText.fontSize = 0;
			}
			
			if(Input.GetButton ("Jump")) instructionstext.guiText.text = string.Empty;
		}
		else if(Pause.gamepaused == 0 && doonce2 == 1) 
		{
		doonce2 = 0;
		instructionstext.transform.position = new Vector3(0.5f,1,0);
		instructionstext.guiText.fontSize = (int)(0.0597345f * Screen.height);
		}
		
	if(loadingmodel.ready == 1) pointer.transform.localScale = new Vector3(0, 0, 0);
	if(loadingmodel.ready == 0) pointer.transform.localScale = pointersize;

	pointer.transform.rotation = Quaternion.LookRotation(destination - pointer.transform.position);
	
	// The else-if chain binds to the inner if, so every hint step waits for x to expire. Steps 1
	// to 3 also wait out a pause, and step 3 sets x to 0, which ends the timed hints.
	if(Time.time > x && x!=0)	if(doonce==0)
	{
		instructionstext.guiText.text = "Find the exit";
		destination = new Vector3(key[0].transform.position.x,4.5f,key[0].transform.position.z);
		doonce = 1;
		// Each hint pushes x three seconds ahead, so without pauses the hints appear about 1, 4, 7
		// and 10 seconds after Start.
		x = Time.time + 3;
	}
	else if(doonce==1 && Pause.gamepaused == 0)
	{
		instructionstext.guiText.text = "Hmm, find the key to open the lock";
		destination = new Vector3(key[0].transform.position.x,4.5f,key[0].transform.position.z);
		doonce = 2;
		x = Time.time + 3;
	}
	else if(doonce==2 && Pause.gamepaused == 0)
	{
		instructionstext.guiText.text = "the yellow arrow will guide you";
		destination = new Vector3(key[0].transform.position.x,4.5f,key[0].transform.position.z);
		doonce = 3;
		x = Time.time + 3;
	}
	else if(doonce==3 && Pause.gamepaused == 0)
	{
		instructionstext.guiText.text = "you can't kill the monkeys, jump over them";
		destination = new Vector3(key[0].transform.position.x,4.5f,key[0].transform.position.z);
		doonce = 4;
		x = 0;
	}

	// Later stages are tested first. Stages 7 to 9 all jump to 10 once the gold gate is hit, so
	// the monkey hints can be skipped.
	if(gategold.gothit == 1)
          { if (doonce>=7 && doonce<=9) { instructionstext.guiText.text = string.Empty; doonce=10;} }
	else if(Vector3.Distance(happysingh.transform.position , monkeybhancha.transform.position)<4 && doonce==8)
	   { instructionstext.guiText.text = "break the group by luring one towards you"; doonce=9; }
	else if(Vector3.Distance(happysingh.transform.position , monkeybhancha.transform.position)<12 && doonce==7)
	   { instructionstext.guiText.text = "Find the Gold lock"; doonce=8; }
	else if(keygold.goldkeyobtained == 1)
	   { if (doonce==6) { doonce=7; instructionstext.guiText.text = "Touch a lock, key or a star to save checkpoint"; 
               destination = new Vector3(gate[1].transform.position.x,4.5f,gate[1].transform.position.z); 
               }
	   }
	else if(gatesilver.gothit == 1)
	   { if (doonce==5) { doonce=6; instructionstext.guiText.text = "Search for the gold key";
               destination = new Vector3(key[1].transform.position.x,4.5f,key[1].transform.position.z); 
               }
	   }
	else if(keysilver.silverkeyobtained == 1 && doonce<=4)
	   { doonce=5; instructionstext.guiText.text = "Find the Silver lock"; 
               destination = new Vector3(gate[0].transform.position.x,4.5f,gate[0].transform.position.z); 
           }
}
}
