using UnityEngine;
using System.Collections;

/// <summary>
/// Loads the "demo" scene in the background and mirrors its progress on an NGUI slider.
/// </summary>
public class LoadingScript : MonoBehaviour 
{
	
	private AsyncOperation operation;
	
	public GameObject slider;
	
	
	// Use this for initialization
	IEnumerator Start () 
	{
		operation = Application.LoadLevelAsync("demo");
		while(operation.isDone == false)
		{
			

			// Unity reports progress up to about 0.9 until activation, so the slider rarely reads
			// full.
			slider.GetComponent<UISlider>().value = operation.progress;
			
			yield return 0;	
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Repeats the coroutine's slider update each frame.
			

			slider.GetComponent<UISlider>().value = operation.progress;
	}
}
