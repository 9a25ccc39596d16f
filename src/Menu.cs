/*
 * Drives a level-select hub: Start reads saved progress from PlayerPrefs to place star badges, one
 * gate lock and the cup, and records the player's home position. Update toggles the help text,
 * hides the player while loadingmodel.ready is 1 and restores it when ready returns to 0, and
 * starts a level when Jump is held over one of fifteen markers. Selecting a level starts a 2.4
 * second delay, after which shared static key, gate and movement flags are cleared and the
 * matching scene is loaded. Once levelcompleted exceeds 11, celebration effects spawn around the
 * player.
 */
using UnityEngine;

[System.Serializable]
public class Menu : MonoBehaviour
{

	public RectTransform canvas1;
	public float angle1;

	public GameObject cup;
	public int totalstars;
	public int levelcompleted;
	public int qselected=1;
	public GameObject[] helptext;
	public GameObject happy;
	public GameObject level1;
	public GameObject level2;
	public GameObject level3;
	public GameObject level4;
	public GameObject level5;
	public GameObject level6;
	public GameObject level7;
	public GameObject level8;
	public GameObject level9;
	public GameObject level10;
	public GameObject level11;
	public GameObject level12;
	public GameObject level13;
	public GameObject level14;
	public GameObject level15;
	public float timer=0;
	public int leveltobechanged;
	public int doonce=0;
	public int doonce2=0;
	public int doonce3=0;
	public Vector3 happyinitialpos;
	public GameObject[] gatelock;
	public Vector3[] gatelockpos;
	public GameObject[] starsingle;
	public GameObject[] stardouble;
	public GameObject[] startriple;
	public Vector3[] starsinglepos;
	public Vector3[] stardoublepos;
	public Vector3[] startriplepos;
	public int[] levelstars;
	public int x;
	public float ytimer=0;
	public GameObject[] celebration;
	public virtual void Start ()
	{
		
		// Font sizes scale with screen height and the cast truncates: at 1080 pixels, 1080 ×
		// .049315 = 53.26 gives 53 and 1080 × .032876 = 35.5 gives 35. helptext needs at least ten
		// entries.
		helptext[0].guiText.fontSize = (int)(Screen.height * .049315f);
		helptext[1].guiText.fontSize = (int)(Screen.height * .032876f);
		helptext[2].guiText.fontSize = (int)(Screen.height * .032876f);
		helptext[3].guiText.fontSize = (int)(Screen.height * .032876f);
		helptext[4].guiText.fontSize = (int)(Screen.height * .032876f);
		helptext[5].guiText.fontSize = (int)(Screen.height * .049315f);
		helptext[6].guiText.fontSize = (int)(Screen.height * .032876f);
		helptext[7].guiText.fontSize = (int)(Screen.height * .032876f);
		helptext[8].guiText.fontSize = (int)(Screen.height * .032876f);
		helptext[9].guiText.fontSize = (int)(Screen.height * .032876f);
		
		// Levels are checked in ascending order, so levelcompleted ends as the highest level
		// number whose flag is 1, not a count of completed levels. Each of the two star keys adds
		// one to that level's slot; the slots are 1 to 15, so levelstars needs at least 16
		// entries, and the additions build on whatever values the array already holds.
		if(PlayerPrefs.GetInt("level1")==1)
		{
			levelcompleted = 1;
			if(PlayerPrefs.GetInt("1star1")==1)
			levelstars[1] = levelstars[1] + 1;
			if(PlayerPrefs.GetInt("1star2")==1)
			levelstars[1] = levelstars[1] + 1;
		}
		if(PlayerPrefs.GetInt("level2")==1)
		{
			levelcompleted = 2;
			if(PlayerPrefs.GetInt("2star1")==1)
			levelstars[2] = levelstars[2] + 1;
			if(PlayerPrefs.GetInt("2star2")==1)
			levelstars[2] = levelstars[2] + 1;
		}
		if(PlayerPrefs.GetInt("level3")==1)
		{
			levelcompleted = 3;
			if(PlayerPrefs.GetInt("3star1")==1)
			levelstars[3] = levelstars[3] + 1;
			if(PlayerPrefs.GetInt("3star2")==1)
			levelstars[3] = levelstars[3] + 1;
		}
		if(PlayerPrefs.GetInt("level4")==1)
		{
			levelcompleted = 4;
			if(PlayerPrefs.GetInt("4star1")==1)
			levelstars[4] = levelstars[4] + 1;
			if(PlayerPrefs.GetInt("4star2")==1)
			levelstars[4] = levelstars[4] + 1;
		}
		if(PlayerPrefs.GetInt("level5")==1)
		{
			levelcompleted = 5;
			if(PlayerPrefs.GetInt("5star1")==1)
			levelstars[5] = levelstars[5] + 1;
			if(PlayerPrefs.GetInt("5star2")==1)
			levelstars[5] = levelstars[5] + 1;
		}
		if(PlayerPrefs.GetInt("level6")==1)
		{
			levelcompleted = 6;
			if(PlayerPrefs.GetInt("6star1")==1)
			levelstars[6] = levelstars[6] + 1;
			if(PlayerPrefs.GetInt("6star2")==1)
			levelstars[6] = levelstars[6] + 1;
		}
		if(PlayerPrefs.GetInt("level7")==1)
		{
			levelcompleted = 7;
			if(PlayerPrefs.GetInt("7star1")==1)
			levelstars[7] = levelstars[7] + 1;
			if(PlayerPrefs.GetInt("7star2")==1)
			levelstars[7] = levelstars[7] + 1;
		}
		if(PlayerPrefs.GetInt("level8")==1)
		{
			levelcompleted = 8;
			if(PlayerPrefs.GetInt("8star1")==1)
			levelstars[8] = levelstars[8] + 1;
			if(PlayerPrefs.GetInt("8star2")==1)
			levelstars[8] = levelstars[8] + 1;
		}
		if(PlayerPrefs.GetInt("level9")==1)
		{
			levelcompleted = 9;
			if(PlayerPrefs.GetInt("9star1")==1)
			levelstars[9] = levelstars[9] + 1;
			if(PlayerPrefs.GetInt("9star2")==1)
			levelstars[9] = levelstars[9] + 1;
		}
		if(PlayerPrefs.GetInt("level10")==1)
		{
			levelcompleted = 10;
			if(PlayerPrefs.GetInt("10star1")==1)
			levelstars[10] = levelstars[10] + 1;
			if(PlayerPrefs.GetInt("10star2")==1)
			levelstars[10] = levelstars[10] + 1;
		}
		if(PlayerPrefs.GetInt("level11")==1)
		{
			levelcompleted = 11;
			if(PlayerPrefs.GetInt("11star1")==1)
			levelstars[11] = levelstars[11] + 1;
			if(PlayerPrefs.GetInt("11star2")==1)
			levelstars[11] = levelstars[11] + 1;
		}
		if(PlayerPrefs.GetInt("level12")==1)
		{
			levelcompleted = 12;
			if(PlayerPrefs.GetInt("12star1")==1)
			levelstars[12] = levelstars[12] + 1;
			if(PlayerPrefs.GetInt("12star2")==1)
			levelstars[12] = levelstars[12] + 1;
		}
		if(PlayerPrefs.GetInt("level13")==1)
		{
			levelcompleted = 13;
			if(PlayerPrefs.GetInt("13star1")==1)
			levelstars[13] = levelstars[13] + 1;
			if(PlayerPrefs.GetInt("13star2")==1)
			levelstars[13] = levelstars[13] + 1;
		}
		if(PlayerPrefs.GetInt("level14")==1)
		{
			levelcompleted = 14;
			if(PlayerPrefs.GetInt("14star1")==1)
			levelstars[14] = levelstars[14] + 1;
			if(PlayerPrefs.GetInt("14star2")==1)
			levelstars[14] = levelstars[14] + 1;
		}
		if(PlayerPrefs.GetInt("level15")==1)
		{
			levelcompleted = 15;
			if(PlayerPrefs.GetInt("15star1")==1)
			levelstars[15] = levelstars[15] + 1;
			if(PlayerPrefs.GetInt("15star2")==1)
			levelstars[15] = levelstars[15] + 1;
		}
		// Slot x of the badge arrays belongs to level x+1. The loop starts from the current value
		// of x, which the field initializes to 0. Each badge's scene position is saved, then all
		// three are parked at (-100,-100,-100), out of view. Only the badge matching the star
		// count is brought back; a count of 0 leaves all three hidden.
		while(x < 15)
		{
			starsinglepos[x] = starsingle[x].transform.position;
			stardoublepos[x]= stardouble[x].transform.position;
			startriplepos[x] = startriple[x].transform.position;
			starsingle[x].transform.position = new Vector3(-100,-100,-100);
			stardouble[x].transform.position =new Vector3(-100,-100,-100);
			startriple[x].transform.position =new Vector3(-100,-100,-100);
			if(levelstars[x+1]==1)
			{
				starsingle[x].transform.position = starsinglepos[x];
			}
			else if(levelstars[x+1]==2)
			{
				stardouble[x].transform.position = starsinglepos[x];
			}
			else if(levelstars[x+1]==3)
			{
				startriple[x].transform.position = starsinglepos[x];	
			}
			// Locks are read only for x from 0 to 13, so gatelock needs 14 entries. Only the lock
			// whose index equals levelcompleted is restored. For example, levelcompleted 3 shows
			// gatelock[3] and leaves the rest parked, while a levelcompleted of 14 or 15 restores
			// none.
			if(x!=14)
			{
				gatelockpos[x] = gatelock[x].transform.position;
				gatelock[x].transform.position = new Vector3(-100,-100,-100);
				if(levelcompleted==x)
				{
					gatelock[levelcompleted].transform.position = gatelockpos[levelcompleted];
				}
			}
			// This sums levelstars[1..15], the levels the badges show. The cup grows only when the
			// running total hits exactly 24.
			totalstars = totalstars + levelstars[x+1];
			if(totalstars==24)
			{
				cup.transform.localScale = new Vector3(0.15f,0.15f,0.15f);
			}
			x++;
		}
		// On the first run, the player's scene x and z are stored as the home position. The int
		// cast truncates toward zero, so 3.7 becomes 3 and -2.5 becomes -2; y is fixed at 1 when
		// happyinitialpos is built.
		if(PlayerPrefs.GetInt("firsttime")!=1)
		{
			PlayerPrefs.SetInt("firsttime",1);
			PlayerPrefs.SetInt("x",(int)happy.transform.position.x);
			PlayerPrefs.SetInt("z",(int)happy.transform.position.z);
		}
		happyinitialpos = new Vector3(PlayerPrefs.GetInt("x"),1,PlayerPrefs.GetInt("z"));
	}
	public virtual void Update ()
	{
		angle1 += Time.deltaTime * 18;
		
		// doonce3 clears whenever About is released, so the toggle below fires once per press and
		// not on every frame the button is held.
		if(Input.GetButton("About"))
		{
		}
		else {doonce3 = 0;}
		// The doonce2 latch makes this run once each time ready becomes 1. It saves the player's
		// current spot to PlayerPrefs, moves the player to (100,100,100), blanks all ten texts and
		// shifts the canvas by the screen width; at 1920 wide that is (1920,-1920).
		if(loadingmodel.ready==1)
		{
			if(doonce2==0)
			{
				doonce2 = 1;
				PlayerPrefs.SetInt("x",(int)happy.transform.position.x);
				PlayerPrefs.SetInt("z",(int)happy.transform.position.z);
				happy.transform.position =new Vector3(100,100,100);
				helptext[0].guiText.text = string.Empty;helptext[1].guiText.text = string.Empty;helptext[2].guiText.text = string.Empty;
				helptext[3].guiText.text = string.Empty;helptext[4].guiText.text = string.Empty;helptext[5].guiText.text = string.Empty;
				helptext[6].guiText.text = string.Empty;helptext[7].guiText.text = string.Empty;helptext[8].guiText.text = string.Empty;
				helptext[9].guiText.text = string.Empty;
				canvas1.anchoredPosition3D = new Vector2(Screen.width,-Screen.width);
			}
		}
		else if(loadingmodel.ready == 0)
		{
			// Each press flips qselected between 0 and 1. Both branches write the same texts and
			// the same canvas position, so the visible result of a press does not depend on
			// qselected.
			if(Input.GetButton("About")&&(doonce3==0) )
			{
				if(qselected==0)
				{
					helptext[0].guiText.text = string.Empty;
					helptext[1].guiText.text = "Movement: Analog";
					helptext[2].guiText.text =string.Empty;
					helptext[3].guiText.text = "Hold Jump on a level to play";
					helptext[4].guiText.text = "© 2015 Drarilio Games";
					helptext[5].guiText.text = string.Empty;helptext[6].guiText.text = string.Empty;
					helptext[7].guiText.text = string.Empty;helptext[8].guiText.text = string.Empty;
					canvas1.anchoredPosition3D = new Vector2(0,0);
					// levelcompleted holds the highest completed level number, so this message
					// appears once any level from 12 to 15 is saved as complete.
					if(levelcompleted>11)
					{
						helptext[0].guiText.text = "Wonderful! All levels complete..";
					}
					// The cup in Start uses the same exact total of 24, so the message and the
					// enlarged cup appear together.
					if(totalstars==24)
					{
						helptext[9].guiText.text = "collected all stars";
					}
					qselected=1;
				}
				else
				{
					qselected=0;
					helptext[0].guiText.text = string.Empty;
					helptext[1].guiText.text = "Movement: Analog";
					helptext[2].guiText.text =string.Empty;
					helptext[3].guiText.text = "Hold Jump on a level to play";
					helptext[4].guiText.text = "© 2015 Drarilio Games";
					helptext[5].guiText.text = string.Empty;helptext[6].guiText.text = string.Empty;
					helptext[7].guiText.text = string.Empty;helptext[8].guiText.text = string.Empty;
					canvas1.anchoredPosition3D = new Vector2(0,0);
					if(levelcompleted>11)
					{
						helptext[0].guiText.text = "Wonderful! All levels complete..";
					}
					if(totalstars==24)
					{
						helptext[9].guiText.text = "collected all stars";
					}
				}
				doonce3=1;
			}
			// This runs when ready returns to 0 after having been 1. It restores the player to
			// happyinitialpos, which was built in Start; the position saved at the latch above is
			// only read the next time Start runs.
			if(doonce2==1)
			{
				doonce2 = 0;
				happy.transform.position = happyinitialpos;
				helptext[0].guiText.text = string.Empty;
				helptext[1].guiText.text = "Movement: Analog";
				helptext[2].guiText.text =string.Empty;
				helptext[3].guiText.text = "Hold Jump on a level to play";
				helptext[4].guiText.text = "© 2015 Drarilio Games";
				helptext[5].guiText.text = string.Empty;helptext[6].guiText.text = string.Empty;
				helptext[7].guiText.text = string.Empty;helptext[8].guiText.text = string.Empty;
				canvas1.anchoredPosition3D = new Vector2(0,0);
				if(levelcompleted>11)
				{
					helptext[0].guiText.text = "Wonderful! All levels complete..";
				}
				if(totalstars==24)
				{
					helptext[9].guiText.text = "collected all stars";
				}
			}
		}
		
		// Each of the fifteen blocks needs Jump held on either input source, a distance under 1
		// between the marker and the player with the player's y set to 0 (the marker's own y still
		// counts), and the player less than 1.2 above the marker. timer is set only while it is 0,
		// so holding Jump does not push back the deadline. If several markers match in one frame,
		// the last block wins, so the highest level number is chosen.
		if(Input.GetButton("Jump")||CFInput.GetButton("Jump"))
		if(Vector3.Distance(level1.transform.position, new Vector3(happy.transform.position.x,0,happy.transform.position.z))<1)
		if(happy.transform.position.y - level1.transform.position.y < 1.2f)
		{
			if(timer==0)
			{
				timer=Time.time + 2.4f;
				Soundeffect.levelabandoned = 1;
			}
			loadingmodel.levelchange=1;
			leveltobechanged=1;
			
		}
		if(Input.GetButton("Jump")||CFInput.GetButton("Jump"))
		if(Vector3.Distance(level2.transform.position, new Vector3(happy.transform.position.x,0,happy.transform.position.z))<1)
		if(happy.transform.position.y - level2.transform.position.y < 1.2f)
		{
			if(timer==0)
			{
				timer=Time.time + 2.4f;
				Soundeffect.levelabandoned = 1;
			}
			loadingmodel.levelchange=1;
			leveltobechanged=2;
			
		}
		
		if(Input.GetButton("Jump")||CFInput.GetButton("Jump"))
		if(Vector3.Distance(level3.transform.position, new Vector3(happy.transform.position.x,0,happy.transform.position.z))<1)
		if(happy.transform.position.y - level3.transform.position.y < 1.2f)
		{
			if(timer==0)
			{
				timer=Time.time + 2.4f;
				Soundeffect.levelabandoned = 1;
			}
			loadingmodel.levelchange=1;
			leveltobechanged=3;
		}
		
		if(Input.GetButton("Jump")||CFInput.GetButton("Jump"))
		if(Vector3.Distance(level4.transform.position, new Vector3(happy.transform.position.x,0,happy.transform.position.z))<1)
		if(happy.transform.position.y - level4.transform.position.y < 1.2f)
		{
			if(timer==0)
			{
				timer=Time.time + 2.4f;
				Soundeffect.levelabandoned = 1;
			}
			loadingmodel.levelchange=1;
			leveltobechanged=4;
			
		}
		
		if(Input.GetButton("Jump")||CFInput.GetButton("Jump"))
		if(Vector3.Distance(level5.transform.position, new Vector3(happy.transform.position.x,0,happy.transform.position.z))<1)
		if(happy.transform.position.y - level5.transform.position.y < 1.2f)
		{
			if(timer==0)
			{
				timer=Time.time + 2.4f;
				Soundeffect.levelabandoned = 1;
			}
			loadingmodel.levelchange=1;
			leveltobechanged=5;
			
		}
		
		if(Input.GetButton("Jump")||CFInput.GetButton("Jump"))
		if(Vector3.Distance(level6.transform.position, new Vector3(happy.transform.position.x,0,happy.transform.position.z))<1)
		if(happy.transform.position.y - level6.transform.position.y < 1.2f)
		{
			if(timer==0)
			{
				timer=Time.time + 2.4f;
				Soundeffect.levelabandoned = 1;
			}
			loadingmodel.levelchange=1;
			leveltobechanged=6;
			
		}
		
		if(Input.GetButton("Jump")||CFInput.GetButton("Jump"))
		if(Vector3.Distance(level7.transform.position, new Vector3(happy.transform.position.x,0,happy.transform.position.z))<1)
		if(happy.transform.position.y - level7.transform.position.y < 1.2f)
		{
			if(timer==0)
			{
				timer=Time.time + 2.4f;
				Soundeffect.levelabandoned = 1;
			}
			loadingmodel.levelchange=1;
			leveltobechanged=7;
			
		}
		
		if(Input.GetButton("Jump")||CFInput.GetButton("Jump"))
		if(Vector3.Distance(level8.transform.position, new Vector3(happy.transform.position.x,0,happy.transform.position.z))<1)
		if(happy.transform.position.y - level8.transform.position.y < 1.2f)
		{
			if(timer==0)
			{
				timer=Time.time + 2.4f;
				Soundeffect.levelabandoned = 1;
			}
			loadingmodel.levelchange=1;
			leveltobechanged=8;
			
		}
		
		if(Input.GetButton("Jump")||CFInput.GetButton("Jump"))
		if(Vector3.Distance(level9.transform.position, new Vector3(happy.transform.position.x,0,happy.transform.position.z))<1)
		if(happy.transform.position.y - level9.transform.position.y < 1.2f)
		{
			if(timer==0)
			{
				timer=Time.time + 2.4f;
				Soundeffect.levelabandoned = 1;
			}
			loadingmodel.levelchange=1;
			leveltobechanged=9;
			
		}
		
		if(Input.GetButton("Jump")||CFInput.GetButton("Jump"))
		if(Vector3.Distance(level10.transform.position, new Vector3(happy.transform.position.x,0,happy.transform.position.z))<1)
		if(happy.transform.position.y - level10.transform.position.y < 1.2f)
		{
			if(timer==0)
			{
				timer=Time.time + 2.4f;
				Soundeffect.levelabandoned = 1;
			}
			loadingmodel.levelchange=1;
			leveltobechanged=10;
			
		}
		
		if(Input.GetButton("Jump")||CFInput.GetButton("Jump"))
		if(Vector3.Distance(level11.transform.position, new Vector3(happy.transform.position.x,0,happy.transform.position.z))<1)
		if(happy.transform.position.y - level11.transform.position.y < 1.2f)
		{
			if(timer==0)
			{
				timer=Time.time + 2.4f;
				Soundeffect.levelabandoned = 1;
			}
			loadingmodel.levelchange=1;
			leveltobechanged=11;
			
		}
		
		if(Input.GetButton("Jump")||CFInput.GetButton("Jump"))
		if(Vector3.Distance(level12.transform.position, new Vector3(happy.transform.position.x,0,happy.transform.position.z))<1)
		if(happy.transform.position.y - level12.transform.position.y < 1.2f)
		{
			if(timer==0)
			{
				timer=Time.time + 2.4f;
				Soundeffect.levelabandoned = 1;
			}
			loadingmodel.levelchange=1;
			leveltobechanged=12;
			
		}
		
		if(Input.GetButton("Jump")||CFInput.GetButton("Jump"))
		if(Vector3.Distance(level13.transform.position, new Vector3(happy.transform.position.x,0,happy.transform.position.z))<1)
		if(happy.transform.position.y - level13.transform.position.y < 1.2f)
		{
			if(timer==0)
			{
				timer=Time.time + 2.4f;
				Soundeffect.levelabandoned = 1;
			}
			loadingmodel.levelchange=1;
			leveltobechanged=13;
			
		}
		
		if(Input.GetButton("Jump")||CFInput.GetButton("Jump"))
		if(Vector3.Distance(level14.transform.position, new Vector3(happy.transform.position.x,0,happy.transform.position.z))<1)
		if(happy.transform.position.y - level14.transform.position.y < 1.2f)
		{
			if(timer==0)
			{
				timer=Time.time + 2.4f;
				Soundeffect.levelabandoned = 1;
			}
			loadingmodel.levelchange=1;
			leveltobechanged=14;
			
		}
		
		if(Input.GetButton("Jump")||CFInput.GetButton("Jump"))
		if(Vector3.Distance(level15.transform.position, new Vector3(happy.transform.position.x,0,happy.transform.position.z))<1)
		if(happy.transform.position.y - level15.transform.position.y < 1.2f)
		{
			if(timer==0)
			{
				timer=Time.time + 2.4f;
				Soundeffect.levelabandoned = 1;
			}
			loadingmodel.levelchange=1;
			leveltobechanged=15;
			
		}
		
		// timer works as a sentinel: 0 means idle, 1 means the load has already fired, and any
		// other value is a deadline. Setting it to 1 keeps the load from repeating, and no later
		// selection can restart it because the blocks above require 0. The static key, gate and
		// movement flags are cleared before the scene changes.
		if(Time.time > timer && timer!=0 && timer!=1)
		{
			timer=1;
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
			Movements.happyshoulddance=0;
			if(leveltobechanged==1)
			Application.LoadLevel("level 1");
			else if(leveltobechanged==2)
			Application.LoadLevel("level 2");
			else if(leveltobechanged==3)
			Application.LoadLevel("level 3");
			else if(leveltobechanged==4)
			Application.LoadLevel("level 4");
			else if(leveltobechanged==5)
			Application.LoadLevel("level 5.1");
			else if(leveltobechanged==6)
			Application.LoadLevel("level 6");
			else if(leveltobechanged==7)
			Application.LoadLevel("level 7");
			else if(leveltobechanged==8)
			Application.LoadLevel("level 8");
			else if(leveltobechanged==9)
			Application.LoadLevel("level 9");
			else if(leveltobechanged==10)
			Application.LoadLevel("level 10");
			else if(leveltobechanged==11)
			Application.LoadLevel("level 11");
			else if(leveltobechanged==12)
			Application.LoadLevel("level 12");
			else if(leveltobechanged==13)
			Application.LoadLevel("level 13");
			else if(leveltobechanged==14)
			Application.LoadLevel("level 14");
			else if(leveltobechanged==15)
			Application.LoadLevel("level 15");
		}
		if(loadingmodel.ready==0)
		{
			doonce=1;
		}
		// ytimer starts at 0, so the first effect spawns at once and then one spawns every 0.45
		// seconds. The int Random.Range(0,5) picks an index from 0 to 4, so celebration needs five
		// entries. Random.Range(1,3) yields 1 or 2, so the power of -1 is -1 or +1, which places
		// each effect up to 3 units to either side on x and z, at height 3.
		if(levelcompleted>11)
		{
			if(Time.time > ytimer )
			{
				Instantiate(celebration[Random.Range(0,5)],new Vector3(happy.transform.position.x + Random.Range(0f,3f)*Mathf.Pow(-1,Random.Range(1,3)), 3, happy.transform.position.z + Random.Range(0f,3f)*Mathf.Pow(-1,Random.Range(1,3))),happy.transform.rotation);
				ytimer = Time.time+0.45f;
			}
		}
	}
}
