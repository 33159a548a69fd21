using UnityEngine;

/// <summary>
/// Moves the crosshair up and down, eased, following vertical input; an input of 1 gives 250 units.
/// </summary>
public class fireInpCenterScript : MonoBehaviour 
{
	float	C_height;
	
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		C_height = Mathf.Lerp(C_height, GlovalScripts.inp_Y, Time.deltaTime);	
		
		transform.localPosition = new Vector3(0, C_height*250, 0);
	}
}
