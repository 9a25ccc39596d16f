/*
 * Guides the player to a single gold key and lock. One second after start, the text asks for the
 * gold key and the pointer aims at it. Picking up the key retargets the pointer to the gate, and
 * hitting the gold gate clears the text. Pausing only moves the text off screen; unlike the other
 * minimap scripts, it leaves the font size unchanged.
 */
using UnityEngine;

public class minimap2 : MonoBehaviour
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
public GameObject gate;
public GameObject key;
public Vector3 pointersize; 
public int doonce2;

void Start()
{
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
			}
			
			if(Input.GetButton ("Jump")) instructionstext.guiText.text = string.Empty;
		}
		else if(Pause.gamepaused == 0 && doonce2 == 1) 
		{
		doonce2 = 0;
		instructionstext.transform.position = new Vector3(0.5f,1,0);
		}
		
	if(loadingmodel.ready == 1) pointer.transform.localScale = new Vector3(0, 0, 0);
	if(loadingmodel.ready == 0) pointer.transform.localScale = pointersize;

	// LookRotation turns the pointer toward destination, which is held at height 4.5 once a target
	// is set.
	pointer.transform.rotation = Quaternion.LookRotation(destination - pointer.transform.position);
	
	if(Time.time > x && x!=0)
	{
		x = 0;
		instructionstext.guiText.text = "Search for the Gold key";
		destination = new Vector3(key.transform.position.x,4.5f,key.transform.position.z);
	}

	if(gategold.gothit == 1)
          { if (doonce==5) { instructionstext.guiText.text = string.Empty; doonce=6;} }
	else if(keygold.goldkeyobtained == 1 && doonce==0)
           { doonce=5; instructionstext.guiText.text = "Find the Gold lock"; 
              destination = new Vector3(gate.transform.position.x,4.5f,gate.transform.position.z); 
           }
}
}
