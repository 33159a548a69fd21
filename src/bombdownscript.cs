using UnityEngine;

/// <summary>
/// Moves the bomb down 100 units per second in its local space.
/// </summary>
public class bombdownscript : MonoBehaviour 
{

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		transform.Translate(Vector3.down * Time.deltaTime * 100  );
	}
}
