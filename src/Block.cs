using UnityEngine;

[System.Serializable]
public class Block : MonoBehaviour
{
	public GameObject Happy;
	public int ouch=0;
	public int doonce=0;
	public GameObject slash;
	public virtual void Start ()
	{}
	public virtual void Update ()
	{}
	/// <summary>
	/// Any collider entering the trigger resets the level, and the slash spawns where it is.
	/// </summary>
	public virtual void OnTriggerEnter (Collider other)
	{
		ouch = 1;
		Movements.gamegotreset = 1;
		// doonce is never changed here, so a slash spawns on every entry.
		if(doonce==0)
		Instantiate(slash, other.transform.position, transform.rotation);
	}
}
