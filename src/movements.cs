/*
 * Moves a CharacterController player each frame from CFInput and Input axes combined, covering
 * walking, sprinting, a timed jump, a hit-and-respawn sequence and a dance pose. Static flags tie
 * it to other scripts: it reads gamegotreset, happyshoulddance and Pause.gamepaused but never sets
 * the first two to 1, and it raises Soundeffect's flags so that script plays matching sounds.
 * currentanimation records the last clip started (1 idle, 2 run or sprint, 3 jump), so each clip
 * is only started when the state changes. The reset, direction, gravity and jump steps must run
 * before the move branches, because they fill moveDirection for cc.Move.
 */
using UnityEngine;
	

[System.Serializable]
 public class Movements : MonoBehaviour {
		public int doonce0;
 	public GameObject jumpblock;
 	public float movespeed;
 	public CharacterController cc;
 	public float angle2;
 	public int doonce;
 	public int doonce2;
 	public int doonce3;
 	public GameObject happysinghcomp;
 	public GameObject happysingh;
	public AnimationClip running;
	public AnimationClip Hit;
	public AnimationClip idle;
	public AnimationClip sliding;
	public AnimationClip sprint;
	public AnimationClip Dance;
 	public Vector3 forward;
 	public Vector3 sideward;
 	public int moveonce=1;
	public Vector3 moveDirection;
	public Joystick gamepad;
	public Joystick gamepad1;
	public Joystick gamepad2;
	public GameObject gamepadG;

	public int jumping;
	public float jumptimer;	
	public int joysticktobeused;  
 	public float gamegotresettimer; 
 	public static Vector3 happyinitialposition;
 	public Vector3 happysecondposition;
 	public Vector3 happyfirstinitialposition;
 	public static int gamegotreset;
 	public static int happyshoulddance;
 	public static int monkeyisnear;
 	public static int aireset;
 	public int frame1;
 	public int happyisdowning=2;
 	public static int storyisrunning;
 	public int doonce4;
 	public int doonce5;
 	public int jumpbuttonpressed;
 	public GameObject poof;
 	public float previousheight;
 	public float jumptimer2;
 	public float testtimer;
 	public float timerfortest;
 	public int doonce6;
 	public float levelreloadtimer;
 	public static int isjumping;
 	public float timer;
 	public GameObject runeffect;
 	public int doonce7;
 	public int currentanimation;
 	
	void Start() {
	happyisdowning=2;
	cc=  (CharacterController)GetComponent(typeof(CharacterController));
 happyinitialposition=transform.position;
 happysecondposition=transform.position;
 happyfirstinitialposition=	transform.position;
 // Until Time.time passes this, the grounded branch does not cross-fade to idle; each jump press
 // later moves it to 0.75 s after the press.
 jumptimer2=0.675656f;	
	}
	void Update () {
	    Screen.showCursor = false;
// aireset stays 1 until the second Update after it is set: the first call only raises frame1 to 1,
// and the next clears both.
if(aireset==1)
{
 if(frame1==1)
 {
  aireset=0;
  frame1=0;
 }
 else
 {
  frame1=frame1+1;
 }
}
 // 1 means falling and 2 means not falling; a descent ends on the first frame whose height equals
 // last frame's.
 if(happyisdowning==1)
 {
  if(transform.position.y==previousheight)
	 happyisdowning=2;
 }
 // Once the dance has started, doonce0 stays 1 and y is pinned to 1 every frame, because nothing
 // here clears it.
 if(doonce0==1)
 {
  transform.position= new Vector3(transform.position.x,1,transform.position.z);
 }
 
 	 // previousheight is last frame's y; a drop of more than 0.06 marks a descent, and that blocks
 	 // the idle cross-fade in the stopped branch.
 	 if(transform.position.y>=previousheight){

	 }
 	 else if(Mathf.Abs(transform.position.y-previousheight)>0.06f){
	   /// means goingdown
	   happyisdowning=1;
	 }
	 	 if(transform.position.y<=previousheight){

	 }
 	 else if(Mathf.Abs(transform.position.y-previousheight)>0.1f){
	   //means goingup
	 } 

// When happyinitialposition changes, the old value moves into happyfirstinitialposition. Example:
// spawning at A and then switching to B gives first=A and second=B, so a reset can fall back to A.
if(happysecondposition!=happyinitialposition)
{
 happyfirstinitialposition=happysecondposition;
 happysecondposition=happyinitialposition;
}
 	// On the first frame of a reset, this plays Hit, signals Soundeffect and sets a deadline 1.666
 	// s ahead; once the deadline passes, the player is moved back and returns to idle.
 	if((gamegotreset==1)& (levelreloadtimer==0))
 	{
 	if(doonce4==0)
 		{
				isjumping=1;	 		   
		 		happysinghcomp.animation.Play(Hit.name);
 		        Soundeffect.happygothit=1;
 		        Soundeffect.happyisrunning=0;
 		        gamegotresettimer=Time.time+1.666f;
 		        
 		        
 			doonce4=1;
 		}
 		if(Time.time>gamegotresettimer)
 		{
 		 if(gamegotresettimer!=0.15f)
 		 {
 		  doonce4=0;
 		  // Respawns at the latest checkpoint when more than 0.42 units from it or when the gold
 		  // key is held; otherwise at the earlier one. Example: standing 0.3 from the checkpoint
 		  // without the gold key sends the player to happyfirstinitialposition.
 		  if((Vector3.Distance(transform.position,happyinitialposition)>0.42f)|(keygold.goldkeyobtained==1))
	       {
	        transform.position=happyinitialposition;
	        aireset=1;
	       }
 	      else
 	      {
 	       transform.position=happyfirstinitialposition;
 	       aireset=1;
 	      }
 			happysinghcomp.animation.Play(idle.name);
 			doonce7=0;
 	        Soundeffect.happyisrunning=0;
 	        isjumping=0;
 			gamegotreset=0;
 		}
 		
 	}	
	}
		
 	if(joysticktobeused==1)
	{
	 gamepad=gamepad1;
	}
	else if(joysticktobeused==2)
	{
	 gamepad=gamepad2;
	}	
		
	if(Pause.gamepaused==0)
	{	
 	// Each axis is the sum of the CFInput and Input values; forward and sideward are world-space
 	// vectors taken from the object's facing and scaled by movespeed.
 	forward= (CFInput.GetAxis("Vertical")+Input.GetAxis("Vertical"))*transform.TransformDirection(Vector3.forward)*movespeed;
 	sideward=(CFInput.GetAxis("Horizontal")+Input.GetAxis("Horizontal"))*transform.TransformDirection(Vector3.right)*movespeed;
		 	
	// Heading in degrees, measured from forward toward right: full right gives 90, full back 180,
	// full left -90.
	angle2 = Mathf.Atan2(CFInput.GetAxis("Horizontal")+Input.GetAxis("Horizontal"),CFInput.GetAxis("Vertical")+Input.GetAxis("Vertical")) * Mathf.Rad2Deg;	
 	moveDirection.z = forward.z;		
 	moveDirection.x = sideward.x;		
		
	// Only Input axes are tested here. Components are scaled by |cos| and |sin| of the heading
	// (0.01745 ≈ π/180), so a full diagonal at 45° gives about 0.707 of movespeed per axis instead
	// of 1.
	if (Input.GetAxis("Vertical") != 0 | Input.GetAxis("Horizontal") != 0)
	{
		moveDirection.z = forward.z * Mathf.Abs(Mathf.Cos(angle2 * 0.01745f));
		moveDirection.x = sideward.x * Mathf.Abs(Mathf.Sin(angle2 * 0.01745f));
	}
	}	
	// Outside the jump's rising phase and when not dancing, vertical speed is a constant -4.
	if((jumping==0) && (happyshoulddance==0)){
			moveDirection.y = -4;
			
			// testtimer records the time from the jump press to the first frame below height 1.03.
			if((transform.position.y<1.03f)	&&	(doonce6==2)){
			  doonce6=1;
			  testtimer=Time.time-timerfortest;
			}
			
			// Idle returns only after jumptimer2 has passed; clearing doonce here is also what
			// allows the next jump.
			if(Time.time>jumptimer2){
		if (currentanimation!=1)
		{
			if(gamegotreset==0)
			{
			 
				happysinghcomp.animation.CrossFade(idle.name);
				doonce7=0;
 	            Soundeffect.happyisrunning=0;
 	            isjumping=0;
				currentanimation=1;
			
			}			
		}
			doonce=0;
			}
	}
	
		if(CFInput.GetButton("Jump")||Input.GetButton("Jump"))
		{
    // A jump starts only on a fresh press, because jumpbuttonpressed still holds last frame's
    // button state until it is updated just below.
    if((doonce==0)&&(jumpbuttonpressed==0)&&(gamegotreset==0)&& (happyshoulddance==0)
    && (Pause.gamepaused==0))
		{
			jumping=1;
			jumptimer=	Time.time+0.3f;
			jumptimer2=	Time.time+0.75f;  
			
			timerfortest=Time.time;
			doonce6=2;
		}	
		}
		if (CFInput.GetButton("Jump")||Input.GetButton("Jump"))
		{
		jumpbuttonpressed=	1;
		}
		else
		{
		jumpbuttonpressed=	0;
		}
		if(jumping==1)
		{
		 
			// During the 0.3 s rise, the first frame sets upward speed 6.9 (5.76 with sprint
			// held), and the speed then loses 13.33 per second, so about 6.9 - 4.0 = 2.9 remains
			// when jumping clears and -4 takes over.
			if(Time.time<=jumptimer)
			{
				if(doonce==0)
				{
					moveDirection.y=6.9f;
					if(CFInput.GetButton("sprint"))
					{
					 moveDirection.y=5.76f;
					}
					doonce=1;
					if(currentanimation!=3)
					{
					 happysinghcomp.animation.Play(idle.name);
					 happysinghcomp.animation.Play(sliding.name);		    
					 // doonce7 requests the jump sound once; starting the idle, run or sprint
					 // animation clears it again.
					 if(doonce7==0)
				    	{
 					 	doonce7=1;
	 				    Soundeffect.happyisjumping=1;
						}
 						Soundeffect.happyisrunning=0;	    		   
 					 isjumping=1;
					 currentanimation=3;
					}
				}
	
		    moveDirection.y=moveDirection.y-13.33f*Time.deltaTime;
			}

			
			
			if(Time.time>jumptimer)
			jumping=0;
		
		}
		
	// Atan2 gives -180 to 180, so negative headings are mapped into 180 to 360; for example, -90
	// becomes 270.
	if (angle2 < 0)
	{
		angle2 = angle2+360;
	}
	if (angle2 > 360)
	{
		angle2 = angle2-360;
	}
    // Moves only while unpaused and |vertical| + |horizontal| exceeds 0.2. Sprint moves at 1.5× and
    // running at 1.2×.
    if((!((Mathf.Abs(CFInput.GetAxis("Vertical")+Input.GetAxis("Vertical"))+Mathf.Abs(CFInput.GetAxis("Horizontal")+Input.GetAxis("Horizontal"))) <= 0.2f)) 
    && (gamegotreset==0)& (happyshoulddance==0)	&&	(CFInput.GetButton("sprint")) && (Pause.gamepaused==0))
	{
	cc.Move(moveDirection*Time.deltaTime*1.5f); 
	// Points the happysingh model along the stick heading through its y Euler angle.
	happysingh.transform.eulerAngles = new Vector3(happysingh.transform.rotation.x, angle2,happysingh.transform.rotation.z);
		if(doonce==0)
		{
		 
		    				// While sprinting and not mid-jump, spawns a runeffect at height 0.15
		    				// under the model at most once every 0.21 s.
		    				if(timer>=Time.time)
			 				{
 		    
 							}
 		    				else
 		    				{
							timer=Time.time+	0.21f;
							Instantiate(runeffect,new Vector3(happysingh.transform.position.x,0.15f,happysingh.transform.position.z),happysingh.transform.rotation);
							}

			if(currentanimation!=2)
			{
			 	currentanimation=2;
 			happysinghcomp.animation.CrossFade(sprint.name);
 		    Soundeffect.happyisrunning=1;
 		   doonce7=0;
			}
		
 	}  
 	   // doonce2 marks that movement happened, so the stopped branch runs once after the input
 	   // ends.
 	   if(doonce2==0)
 	   {
		doonce2=1;
 	   }
	}
		  
	else if((!((Mathf.Abs(CFInput.GetAxis("Vertical")+Input.GetAxis("Vertical"))+
	Mathf.Abs(CFInput.GetAxis("Horizontal")+Input.GetAxis("Horizontal"))) <= 0.2f)) 
	&& (gamegotreset==0)& (happyshoulddance==0) && (Pause.gamepaused==0))
	{
	cc.Move(moveDirection*Time.deltaTime*1.2f); 
	happysingh.transform.eulerAngles = new Vector3(happysingh.transform.rotation.x, angle2,happysingh.transform.rotation.z);
	if(doonce==0)
	{
	if(currentanimation!=2)
	{
		currentanimation=2;
 		happysinghcomp.animation.CrossFade(running.name);
 		    Soundeffect.happyisrunning=1;
 		   doonce7=0;
	}

 	}
 	   if(doonce2==0)
 	   {
		doonce2=1;
 	   }
	}
else if((doonce2!=0)  && (gamegotreset==0)& (happyshoulddance==0))
{
    moveDirection.z = 0;
    moveDirection.x=0;
    cc.Move(moveDirection*Time.deltaTime*1.2f);
 	   if(doonce2==1)
 	   {
	 		if (doonce==0)
			{
			if(happyisdowning!=1)
			{
			if(currentanimation!=1)
			{
				happysinghcomp.animation.CrossFade(idle.name);
				doonce7=0;
 	            Soundeffect.happyisrunning=0;
 	            isjumping=0;
				currentanimation=1;
			}
			}
			}
		doonce2=0;
 	   }

}
else
 {
 moveDirection.z = 0;
 moveDirection.x=0;
 cc.Move(moveDirection*Time.deltaTime*1.2f);
 }
 
 
 // Taken after the move, so next frame's checks compare against this frame's final height.
 if(transform.position.y!=previousheight)
 {
  previousheight=transform.position.y;
 } 
		
	
	// Starts the dance once: plays Dance and sets doonce0, which keeps the height pinned from then
	// on.
	if((happyshoulddance==1)     &&  (doonce5==0))
	{
  doonce5=1;
  
  
  
  happysinghcomp.animation.Play(Dance.name);
  doonce0=1;
  transform.position= new Vector3(transform.position.x,1,transform.position.z);
  Soundeffect.happyisrunning=0;
    
}
	
	 
	 
	       
 }  
 }
