/*
 * Handles picking up the gold key and showing a carried copy (happygoldkey). Start saves both
 * scales and shrinks the copy to zero. The first trigger entry sets the static goldkeyobtained,
 * hides and moves the world key away, and shows the copy. Update consumes gategold.gothit to hide
 * the copy. While touchedgoldlock is 1, it restores the world key's scale and clears
 * goldkeyobtained.
 */
using UnityEngine;

public class keygold : MonoBehaviour {
	
	public GameObject happysingh;
	public GameObject happygoldkey;
	public GameObject goldkey;
	public static int goldkeyobtained;
	public Vector3 happygoldkeysize;
	public Vector3 goldkeysize;
    public static int touchedgoldlock;
    public int doonce;
    public int doonce2;
	// Use this for initialization
	void Start () {
		happygoldkeysize = happygoldkey.transform.localScale;
		goldkeysize = goldkey.transform.localScale;
		happygoldkey.transform.localScale = new Vector3(0f,0f,0f);
	}
	
	// Update is called once per frame
	void Update () {
        if (gategold.gothit == 1)
        {
            gategold.gothit = 0;
            happygoldkey.transform.localScale = new Vector3(0f, 0f, 0f);
        }
        if (Movements.gamegotreset == 0 && doonce == 1){
            doonce = 0;
		    goldkey.transform.localScale = goldkeysize;
        }
        if (touchedgoldlock == 1)
        {
            happygoldkey.transform.localScale = new Vector3(0f, 0f, 0f);
            goldkey.transform.localScale = goldkeysize;
            goldkeyobtained = 0;
        }
	}
	void OnTriggerEnter(Collider other){
		Movements.happyinitialposition = new Vector3 (transform.position.x, 1, transform.position.z);
        if (doonce2 == 0)
        {
            doonce2 = 1;
		    goldkeyobtained = 1;
		    goldkey.transform.localScale = new Vector3(0f,0f,0f);
		    goldkey.transform.position = new Vector3(-100,-100,-100);
		    happygoldkey.transform.localScale = happygoldkeysize;
            leveleffects.key1poof = 1;
        }
	}
}
