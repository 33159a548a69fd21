using UnityEngine;

/// <summary>
/// Sinks the object by about 10 units, eased, over its first 10 seconds.
/// </summary>
public class MissileDownScript : MonoBehaviour 
{
	float	down_height;
	
	float	missile_time = 10f;
	
	// Use this for initialization
	void Start () 
	{
		down_height = transform.position.y - 10f;
	}
	
	// Update is called once per frame
	void Update () 
	{
		missile_time = missile_time - Time.deltaTime;
		
		if (missile_time > 0)
		{	
			// A factor of deltaTime*50 is about 0.83 at 60 fps, so nearly all the drop happens in
			// the first frames.
			transform.position = new Vector3(transform.position.x, Mathf.Lerp(transform.position.y, down_height, Time.deltaTime*50f), transform.position.z);
		}
	}
}
