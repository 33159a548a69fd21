/*
 * Keeps this trigger at the player's position and raises a short warning when an enemy rocket
 * enters it. The warning plays a sound and shows Alam_Obj until alam_time runs out.
 */
using UnityEngine;

public class MissileAlamScript : MonoBehaviour 
{
	bool	alam_flag;
	/// <summary>
	/// The first warning lasts 3 seconds; after a reset each later one lasts 2.
	/// </summary>
	private float	alam_time=3f;	
	public	AudioClip[] alam_sound;
	
	public	GameObject	player;
	
	public	GameObject	Alam_Obj;
	
	
	// Use this for initialization
	void Start () 
	{
		
	}
	
	void FixedUpdate() 
	{
		if(player.gameObject != null)
		{
			
			transform.position = new Vector3(player.transform.position.x, player.transform.position.y, player.transform.position.z);
		}
		if (alam_flag)
		{
			Alam_Obj.gameObject.SetActive(true);
			alam_time = alam_time-Time.deltaTime;
			
			if(alam_time <0)
			{
				alam_time = 2f;
				alam_flag = false;
				Alam_Obj.gameObject.SetActive(false);
			}
		}
		
		
	}
	
	void OnTriggerEnter(Collider other)
	{
		// Matches by exact object name, so only instantiated copies of that enemy rocket prefab
		// set off the alarm.
		if(other.gameObject.name == "bullet_rocket_Enenmy(Clone)")
		{
			audio.PlayOneShot(alam_sound[0],1);
			alam_flag = true;
			
		}
	}
	
	void OnTriggerExit(Collider other)
	{
		if(other.gameObject.name == "bullet_rocket_Enenmy(Clone)")
		{
		}
	}
}
