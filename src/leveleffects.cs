/*
 * Plays visual effects for a level. Other code raises the static lock and key poof flags. Update
 * consumes each raised flag once, spawns a big poof at a lock's position or a small poof at a
 * key's position recorded in Start, and lowers the flag. From 2.5 seconds after start, an
 * environment effect is also kept under happy at height 0.05: a copy is spawned once, and the two
 * objects are moved in turn each second.
 */
using UnityEngine;

public class leveleffects : MonoBehaviour
{
public int doonce;
public static int lock1poof = 0;
public static int lock2poof = 0;
public static int lock3poof = 0;
public static int key1poof = 0;
public static int key2poof = 0;
public static int key3poof = 0;
public int doonce2;

public GameObject lock1;
public GameObject lock2;
public GameObject lock3;

public Vector3 lock1loc;
public Vector3 lock2loc;
public Vector3 lock3loc;

public GameObject happy;
public GameObject key1;
public GameObject key2;
public GameObject key3;

public Vector3 key1loc;
public Vector3 key2loc;
public Vector3 key3loc;

public GameObject happykey1;
public GameObject happykey2;
public GameObject happykey3;

public GameObject environmenteffect;
public GameObject environmenteffect2;

public GameObject hiteffect;

public GameObject poofeffectbig;
public GameObject poofeffectsmall;

public float timer;

void Start()
{
	timer = Time.time + 2.5f;

	// Positions are captured now, so the poofs appear where the locks and keys started.
	lock1loc = lock1.transform.position;
	lock2loc = lock2.transform.position;
	lock3loc = lock3.transform.position;
	
	key1loc = key1.transform.position;
	key2loc = key2.transform.position;
	key3loc = key3.transform.position;
}

void Update()
{
	if(Time.time > timer)
	{
		if(doonce==0)
		{
			environmenteffect2 = (GameObject)Instantiate(environmenteffect, new Vector3(happy.transform.position.x,0.05f,happy.transform.position.z) , environmenteffect.transform.rotation);
			doonce = 1;
		}
		
		if (doonce2==0)
		{
		// doonce2 alternates, so each object is re-placed every two seconds: for example the copy
		// at 2.5 s, the original at 3.5 s and the copy again at 4.5 s.
		environmenteffect2.transform.position = new Vector3(happy.transform.position.x,0.05f,happy.transform.position.z);
		doonce2 = 1;
		}
		else
		{
		environmenteffect.transform.position = new Vector3(happy.transform.position.x,0.05f,happy.transform.position.z);
		doonce2 = 0;
		}
		timer = timer + 1;
	}
	
	if(lock1poof==1)
	{
	Instantiate(poofeffectbig,lock1loc,transform.rotation);
	lock1poof = 0;
	}
	if(lock2poof==1)
	{
	Instantiate(poofeffectbig,lock2loc,transform.rotation);
	lock2poof = 0;
	}
	if(lock3poof==1)
	{
	Instantiate(poofeffectbig,lock3loc,transform.rotation);
	lock3poof = 0;
	}

	if(key1poof==1)
	{
	Instantiate(poofeffectsmall,key1loc,transform.rotation);
	key1poof = 0;
	}
	if(key2poof==1)
	{
	Instantiate(poofeffectsmall,key2loc,transform.rotation);
	key2poof = 0;
	}
	if(key3poof==1)
	{
	Instantiate(poofeffectsmall,key3loc,transform.rotation);
	key3poof = 0;
	}
}
}
