/*
 * Toggles a pause overlay with the Esc button and, while paused, quits to the menu scene with the
 * Jump button. gamepaused is the shared flag Movements reads, and pausing is refused while
 * Movements.isjumping is set. doonce and doonce2 latch Esc and Jump until they are released, so a
 * held button acts only once. Quitting sets loadingmodel.levelchange, waits 2.4 s, clears the key,
 * lock, gate and player flags, and then loads "level menu".
 */
using UnityEngine;

[System.Serializable]
public class Pause : MonoBehaviour {
 public GameObject pausetext;
 public GameObject pausetext2;
 public GUIText[] instructions;
 public GameObject blackscreen;
 public int doonce;
 public float timer;
 public int doonce2;
 public static int gamepaused;
	void Start () {
	// The overlay is hidden at zero scale; font sizes follow screen height, e.g. 0.05334 × 1080
	// gives 57 px and 0.052287 × 1080 gives 56 px.
	blackscreen.transform.localScale=new Vector3(0,0,0);
	pausetext.guiText.fontSize=(int)(0.05334f*Screen.height);
	pausetext2.guiText.fontSize=(int)(0.05334f*Screen.height);
	instructions[0].guiText.fontSize=(int)(0.052287f*Screen.height);
	instructions[1].guiText.fontSize=(int)(0.052287f*Screen.height);
	instructions[2].guiText.fontSize=(int)(0.052287f*Screen.height);
	}
	
	void Update () {
	// New presses are handled only when both latches are clear; otherwise the else branch waits
	// for each button to be released.
	if((doonce==0) && (doonce2==0))
	{ 
	 if(Input.GetButton("Jump")|| CFInput.GetButton("Jump"))
	 {
	     {
	       // Jump quits only while paused; timer is set just once, so further presses keep the
	       // first 2.4 s deadline.
	       if(gamepaused==1)
	       {
	        doonce2=1;
	        if(timer==0)
	        {
	         timer=Time.time+2.4f;
	        }
	       loadingmodel.levelchange=1;
	       }
	     }
	 }
	 
	 
 	 if(Input.GetButton("Esc")|| CFInput.GetButton("Esc"))
	 {
	  // Both pausing and resuming are blocked while Movements.isjumping is 1.
	  if(Movements.isjumping==0)
	  {
	   if(gamepaused==0)
	   {
	    doonce=1;
	    gamepaused=1;
	    blackscreen.transform.localScale=new Vector3(1,1,1);
	    pausetext.guiText.text="Press (||): Resume";
	    pausetext2.guiText.text="Press Jump: Quit to menu";
	    instructions[0].guiText.text="You can't kill the monkeys, jump over them";
	    instructions[1].guiText.text="The yellow arrow points to your next target";
	    instructions[2].guiText.text="Touching a key or lock saves checkpoint";
	   }
	  else
 	   {
	    doonce=1;
	    gamepaused=0;
	    blackscreen.transform.localScale=new Vector3(0,0,0);
	    pausetext.guiText.text = string.Empty;
	    pausetext2.guiText.text = string.Empty;
	    instructions[0].guiText.text = string.Empty;
	    instructions[1].guiText.text = string.Empty;
	    instructions[2].guiText.text = string.Empty;
	   }
	  }
	 }
	}
	else
	{
	 /// to implement no "double jump" for the jumping to pause
	  if(Input.GetButton("Jump")|| CFInput.GetButton("Jump"))
	 {
	 }
	 else
	 {
	  doonce2=0;
	 }
	 if(Input.GetButton("Esc")|| CFInput.GetButton("Esc"))
	 {
	 }
	 else
	 {
	  doonce=0;
	 }
	}
	// During a quit, the overlay is hidden again once loadingmodel.ready is 1.
	if(timer!=0)
	{
	 if(loadingmodel.ready==1)
	 {
	   blackscreen.transform.localScale=new Vector3(0,0,0);
	    pausetext.guiText.text = string.Empty;
	    pausetext2.guiText.text = string.Empty;
	    instructions[0].guiText.text = string.Empty;
	    instructions[1].guiText.text = string.Empty;
	    instructions[2].guiText.text = string.Empty;
	 }
	}
	
	if(timer!=0)
	{
	 if(Time.time>timer)
	  {
	   // Setting timer to 1 marks the quit as done, so the flag reset and LoadLevel run only once
	   // while timer stays nonzero.
	   if(timer!=1)
	   {
	   timer=1;
	   gamepaused=0;
	    Movements.isjumping=0;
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
     	Application.LoadLevel ("level menu");
	   }
	  }
 	}
	}
}
