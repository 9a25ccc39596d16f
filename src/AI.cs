/*
 * Steers a NavMeshAgent toward the player object while the player is inside a box around this
 * object along x and z, and back to the saved start point otherwise, switching between run and
 * rest animations. It shares static flags with Movements and Pause: it raises monkeyisnear while
 * chasing, stops in place while paused, and on close contact spawns a fight effect and sets
 * gamegotreset. Each time Movements.aireset turns 1, it snaps back to its start once.
 */
using UnityEngine;

[System.Serializable]
public class AI : MonoBehaviour
{
	public GameObject happy;
	public GameObject aicomp;
	public AnimationClip airunning;
	public AnimationClip airest;
	public int doonce=0;
	public int doonce2=0;
	public int doonce3=0;
	public NavMeshAgent agent;
	public Vector3 currentpos;
	public int currentanimation=1;
	public float distance;
	public GameObject fighteffect;
	public float range=2;
	public GameObject ladaijhagada;
	public virtual void Start ()
	{
		agent = (NavMeshAgent)GetComponent(typeof(NavMeshAgent));
		currentpos = transform.position;
	}
	public virtual void Update ()
	{
		// doonce3 latches so the snap-back and the removal of the spawned effect happen once each
		// time aireset becomes 1; it clears only after aireset returns to 0.
		if( (Movements.aireset==1)&&(doonce3==0) )
		{
			doonce3 = 1;
			transform.position = currentpos;
			GameObject.Destroy(ladaijhagada);
		}
		if( (Movements.aireset==0)&&(doonce3==1))
		{
			doonce3 = 0;
		}
		distance = Vector3.Distance(transform.position, happy.transform.position);
	    // The x test uses range (2 by default) but the z test uses a fixed 2, so changing range
	    // only widens the chase box along x.
	    if( Mathf.Abs(happy.transform.position.x - transform.position.x) < range && Mathf.Abs(happy.transform.position.z - transform.position.z) < 2 &&Movements.happyshoulddance==0&&Pause.gamepaused==0 )
	    {
			agent.SetDestination(new Vector3(happy.transform.position.x,0,happy.transform.position.z));
			if(Movements.monkeyisnear==0)
			{
				Movements.monkeyisnear = 1;
			}
			// Clearing doonce2 lets the else branch reset monkeyisnear exactly once when the chase
			// ends.
			doonce2 = 0;
			aicomp.animation.CrossFade(airunning.name);
		}
	    else
	    {
	    	if(Pause.gamepaused==0)
	   		{
				if(Mathf.Abs(transform.position.x - currentpos.x) < 0.1f)
				{
					if(Mathf.Abs(transform.position.z - currentpos.z) < 0.1f)
					{
						aicomp.animation.CrossFade(airest.name);
					}
				}
				if(doonce2==0)
				{
					doonce2 = 1;
					Movements.monkeyisnear = 0;
				}
				agent.SetDestination(currentpos);
			}
		}
		if(Pause.gamepaused==1)
		{
			agent.SetDestination(new Vector3(transform.position.x,0,transform.position.z));
		}
		if( (distance < 0.52f )&&(Movements.happyshoulddance==0) )
		{
			//if happy gets close to the monkey, he dies, resets the current level
			if(happy.transform.position.y - transform.position.y < 0.42f)
			{
				// Only the Instantiate is guarded by this if; gamegotreset is set on every frame
				// of contact, so one effect spawns per reset.
				if(Movements.gamegotreset == 0)
				ladaijhagada = (GameObject)Instantiate(fighteffect, new Vector3(happy.transform.position.x, 0.5f, happy.transform.position.z),transform.rotation);
				Movements.gamegotreset = 1;
			}
		}
	}
}
