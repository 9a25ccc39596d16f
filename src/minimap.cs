/*
 * Shows step-by-step text instructions and aims a pointer arrow through a bronze, silver and gold
 * key-and-lock sequence. Update hides the text while paused and hides the pointer while
 * loadingmodel.ready is 1. It turns the pointer toward destination each frame and advances doonce
 * from 0 to 6 as the shared key and gate flags are set, with each step changing the message and
 * the target.
 */
using UnityEngine;

public class minimap : MonoBehaviour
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
public int doonce2;
public Vector3 pointersize; 

void Start()
{
	x = Time.time + 1;
	// Font size scales with screen height; for example, 720 pixels gives (int)43.008 = 43.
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
			// Moving the text to x -0.5 in viewport space puts it off screen, and doonce2 makes
			// this happen only once per pause.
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
	
	if(Time.time > x && x!=0)
	{
		x = 0;
		instructionstext.guiText.text = "Search for the Bronze key";
		destination = new Vector3(key[0].transform.position.x,4.5f,key[0].transform.position.z);
	}

	// The chain tests the latest stage first, and each branch also needs the matching doonce, so a
	// stage acts only once and only after the one before it. For example, with gatebronze.gothit
	// at 1 and doonce at 1, doonce becomes 2 and the silver key becomes the target.
	if(gategold.gothit == 1)
          { if (doonce==5) { instructionstext.guiText.text = string.Empty; doonce=6;} }
	else if(keygold.goldkeyobtained == 1)
           { if (doonce==4) { doonce=5; instructionstext.guiText.text = "Find the Gold lock"; 
              destination = new Vector3(gate[2].transform.position.x,4.5f,gate[2].transform.position.z); 
              }
           }
	else if(gatesilver.gothit == 1) 
	   { if (doonce==3) { doonce=4; instructionstext.guiText.text = "Search for the gold key";
               destination = new Vector3(key[2].transform.position.x,4.5f,key[2].transform.position.z); 
               }
	   }
	else if(keysilver.silverkeyobtained == 1)
	   { if (doonce==2) { doonce=3; instructionstext.guiText.text = "Find the Silver lock"; 
               destination = new Vector3(gate[1].transform.position.x,4.5f,gate[1].transform.position.z); 
               }
             }
	else if(gatebronze.gothit == 1)
           { if (doonce==1) { doonce=2; instructionstext.guiText.text = "Search for the Silver key";
               destination = new Vector3(key[1].transform.position.x,4.5f,key[1].transform.position.z); 
               }
             }
	else if(keybronze.bronzekeyobtained == 1 && doonce==0)
           { instructionstext.guiText.text = "Find the Bronze lock"; doonce=1;
	       destination = new Vector3(gate[0].transform.position.x,4.5f,gate[0].transform.position.z); 
           }
}
}
