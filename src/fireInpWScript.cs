using UnityEngine;

/// <summary>
/// Tilts the marker with horizontal input; an input of 1 gives -100 degrees around z.
/// </summary>
public class fireInpWScript : MonoBehaviour 
{
	float	w_height;
	
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		w_height = Mathf.Lerp(w_height, GlovalScripts.inp_X, Time.deltaTime);
		
		transform.localEulerAngles = new Vector3(0, 0 , -w_height*100);
	}
}
