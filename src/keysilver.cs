/*
 * Handles picking up the silver key and showing a carried copy (happysilverkey). Start saves both
 * objects' scales and shrinks the copy to zero. The first trigger entry sets the static
 * silverkeyobtained, hides and moves the world key away, and shows the copy. Update polls shared
 * flags: gatesilver.gothit hides the copy, and touchedsilverlock restores the world key's scale
 * and clears silverkeyobtained.
 */
using UnityEngine;

public class keysilver : MonoBehaviour {
	
	public GameObject happysingh;
	public GameObject happysilverkey;
	public GameObject silverkey;
	public static int silverkeyobtained;
	public Vector3 happysilverkeysize;
	public Vector3 silverkeysize;
    public static int touchedsilverlock;
    public int doonce;
    public int doonce2;
	// Use this for initialization
	void Start () {
		happysilverkeysize = happysilverkey.transform.localScale;
		silverkeysize = silverkey.transform.localScale;
		happysilverkey.transform.localScale = new Vector3(0f,0f,0f);
	}
	
	// Update is called once per frame
	void Update () {
        if (gatesilver.gothit == 1)
        {
            gatesilver.gothit = 0;
            happysilverkey.transform.localScale = new Vector3(0f, 0f, 0f);
        }
        if (Movements.gamegotreset == 0 && doonce == 1)
        {
            doonce = 0;
            silverkey.transform.localScale = silverkeysize;
        }
        // Re-applied every frame while the flag stays 1; the level scripts clear it on exit.
        if (touchedsilverlock == 1)
        {
            happysilverkey.transform.localScale = new Vector3(0f, 0f, 0f);
            silverkey.transform.localScale = silverkeysize;
            silverkeyobtained = 0;
        }
	}
	void OnTriggerEnter(Collider other){
		Movements.happyinitialposition = new Vector3 (transform.position.x, 1, transform.position.z);
        if (doonce2 == 0)
        {
            doonce2 = 1;
		    silverkeyobtained = 1;
		    silverkey.transform.localScale = new Vector3(0f,0f,0f);
		    happysilverkey.transform.localScale = happysilverkeysize;
		    silverkey.transform.position = new Vector3(-100,-100,-100);
            leveleffects.key2poof = 1;
        }
	}
}
