using UnityEngine;

/// <summary>
/// Resets gv_level1_out_flag at scene start and sets it once the player leaves the trigger;
/// entering does nothing.
/// </summary>
public class level1brifingScript : MonoBehaviour 
{
	
	// Use this for initialization
	void Start () 
	{
		GlovalScripts.gv_level1_out_flag = false;
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	
	void OnTriggerEnter(Collider other) 
	{
        if (other.gameObject.tag =="Player")
        {
        }
    }
	
	void OnTriggerExit(Collider other) 
	{
        if (other.gameObject.tag =="Player")
        {
        	GlovalScripts.gv_level1_out_flag = true;
        }
    }
}
