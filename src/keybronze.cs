/*
 * Handles picking up the bronze key and showing a carried copy (happybronzekey). Start saves both
 * objects' scales and shrinks the copy to zero. The first trigger entry sets the static
 * bronzekeyobtained, hides and moves the world key away, and shows the copy. Update polls shared
 * flags: gatebronze.gothit hides the copy, and touchedbronzelock restores the world key's scale
 * and clears bronzekeyobtained.
 */
using UnityEngine;

public class keybronze : MonoBehaviour {
	
	public GameObject happysingh;
	public GameObject happybronzekey;
	public GameObject bronzekey;
	public static int bronzekeyobtained;
    public Vector3 happybronzekeysize;
    public Vector3 bronzekeysize;
    public static int touchedbronzelock;
    public int doonce2;
    public int doonce;
	// Use this for initialization
	void Start () {
		happybronzekeysize = happybronzekey.transform.localScale;
		bronzekeysize = bronzekey.transform.localScale;
		happybronzekey.transform.localScale = new Vector3(0f,0f,0f);
	}
	
	// Update is called once per frame
	void Update () {
        if (gatebronze.gothit == 1)
        {
            gatebronze.gothit = 0;
            happybronzekey.transform.localScale = new Vector3(0f, 0f, 0f);
        }
        if (Movements.gamegotreset == 0 && doonce == 1)
        {
            doonce = 0;
            bronzekey.transform.localScale = bronzekeysize;
        }
        // This is checked every frame while the flag is 1, so the key stays reset until another
        // class clears touchedbronzelock.
        if (touchedbronzelock == 1)
        {
            happybronzekey.transform.localScale = new Vector3(0f, 0f, 0f);
            bronzekey.transform.localScale = bronzekeysize;
            bronzekeyobtained = 0;
        }
	}
	void OnTriggerEnter(Collider other){
		Movements.happyinitialposition = new Vector3 (transform.position.x, 1, transform.position.z);
        if (doonce2 == 0)
        {
            doonce2 = 1;
		    bronzekeyobtained = 1;
		    bronzekey.transform.localScale = new Vector3(0f,0f,0f);
            bronzekey.transform.position = new Vector3(-100,-100,-100);
		    happybronzekey.transform.localScale = happybronzekeysize;
            leveleffects.key3poof = 1;
        }
	}
}
