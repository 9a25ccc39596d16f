/*
 * Drives the loading animation and the black screen around resets, level finishes and level
 * changes. Each trigger starts timer, which plays the loading animation. Except for resets, timer2
 * fires 0.625 seconds later and toggles the black screen. ready mirrors whether the screen is
 * shown, and the touch controller object is destroyed while it is shown and recreated when it is
 * hidden.
 */
using UnityEngine;

public class loadingmodel : MonoBehaviour
{
public GameObject modelloading;
public static int levelchange=0;
public static int ready=0;
public GameObject blackscreen;
public GameObject blackloading;
public float timer;
public float timer2;
public int doonce;
public AnimationClip anclip;

public GameObject controllertouch;
public GameObject ctrlprefab;

void Start()
{
timer2 = Time.time + 0.625f;
}

void Update()
{
	if(Movements.gamegotreset==1 && doonce==0)
	{
		doonce=1;
		timer = Time.time + 1;
	}
	
	if(Movements.happyshoulddance==1 && doonce==0)
	{
		levelchange = 0;
		timer = Time.time + 1;
		doonce=1;
		timer2 = timer + 0.625f;
	}
	
	if(levelchange==1 && doonce==0)
	{
		levelchange = 0;
		timer = Time.time + 0.06f;
		doonce=1;
		timer2 = timer + 0.625f;
	}
		
	if(Time.time > timer && doonce==1 && timer!=0)
	{
		modelloading.animation.Play( anclip.name );
		// During a dance, doonce stays 1, so no further trigger restarts the animation.
		if(Movements.happyshoulddance!=1) doonce=0;
		timer=0;
	}
	
	if(Time.time > timer2 && timer2!=0)
	{
		if(blackscreen.transform.localScale.x == 0)
		{
			blackscreen.transform.localScale = new Vector3(1, 1, 1);
			
			blackloading.transform.localScale = new Vector3(0.12f, 1, 0.03f);

			timer2=0;
			ready=1;	
			
			Destroy(controllertouch,0);
		}
		else
		{
			blackscreen.transform.localScale = new Vector3(0, 0, 0);
			
			blackloading.transform.localScale = new Vector3(0, 0, 0);

			timer2=0;
			ready=0;
			
			controllertouch = (GameObject)Instantiate(ctrlprefab, transform.position, transform.rotation);
		}
		

	}
}
}
