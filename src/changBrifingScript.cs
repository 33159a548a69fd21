using UnityEngine;

/// <summary>
/// Latches chang_brifing_flag true when the player enters; leaving does not clear it.
/// </summary>
public class changBrifingScript : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	
	void OnTriggerEnter(Collider other) 
	{

        if (other.gameObject.tag =="Player")
        {
        	GlovalScripts.chang_brifing_flag = true;
        }
    }
	
	void OnTriggerExit(Collider other) 
	{
	
	}
}
