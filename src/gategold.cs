/*
 * Finishes the level when a collider enters this trigger while keygold.goldkeyobtained is 1. The
 * first such entry moves the lock to (-100,-100,-100) and raises the cleared-sound, poof, dance
 * and jump flags. Each such entry sets gothit, which keygold.Update clears.
 */
using UnityEngine;

public class gategold : MonoBehaviour {
	public GameObject Happysingh;
	public GameObject goldlock;
	public Vector3 goldlocklocation;
    public int doonce;
    public int doonce2;
    public static int gothit;
    public int testing;
	
	// Use this for initialization
	void Start () {
		goldlocklocation = goldlock.transform.position;
        testing = PlayerPrefs.GetInt("testing");
	}
	
	// Update is called once per frame
	void Update () {
        if (Movements.gamegotreset == 0) doonce = 0;
	}
	void OnTriggerEnter(Collider other){
        Movements.happyinitialposition = new Vector3(transform.position.x, 1, transform.position.z);
        if (keygold.goldkeyobtained == 1)
        {
            if (doonce2 == 0)
            {
                Soundeffect.levelcleared = 1;
                goldlock.transform.position = new Vector3(-100, -100, -100);
                leveleffects.lock1poof = 1;
                // The level scripts watch this flag: they wait 2.4 seconds, then save progress and
                // load the level menu.
                Movements.happyshoulddance = 1;
                Movements.isjumping = 1;
                doonce2 = 1;
            }
            gothit = 1;
        }
	}
}
