/*
 * Opens the silver lock when a collider enters this trigger while keysilver.silverkeyobtained is
 * 1. The first such entry moves the lock to (-100,-100,-100) and raises leveleffects.lock2poof,
 * guarded by doonce2. Each such entry sets gothit, which keysilver.Update consumes.
 */
using UnityEngine;

public class gatesilver : MonoBehaviour {
    public GameObject Happysingh;
    public GameObject silverlock;
    public Vector3 silverlocklocation;
    public int doonce;
    public int doonce2;
    public static int gothit;

	// Use this for initialization
	void Start () {
		silverlocklocation = silverlock.transform.position;
	}
	
	// Update is called once per frame
	void Update () {
        if (Movements.gamegotreset == 0) doonce = 0;
	}
	void OnTriggerEnter(Collider other){
        // This runs before the key check, so any entry stores this spot.
        Movements.happyinitialposition = new Vector3(transform.position.x, 1, transform.position.z);
        if (keysilver.silverkeyobtained == 1)
        {
            if (doonce2 == 0)
            {
                silverlock.transform.position = new Vector3(-100, -100, -100);
                leveleffects.lock2poof = 1;
                doonce2 = 1;
            }
            gothit = 1;
        }
	}
}
