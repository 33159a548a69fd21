using UnityEngine;

/// <summary>
/// Moves the needle and shows a speed label, both eased toward the slider value.
/// </summary>
public class SpeedMachine : MonoBehaviour 
{
	public	UISlider	speed_slider;
	
	public	UILabel		speed_label;
	
	private float		speed;
	
	private float height_val;
	
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
			// The slider range 0..1 maps to y from -100 to 100; at 0.1*deltaTime the needle moves
			// very slowly.
			transform.localPosition = new Vector3(85, Mathf.Lerp(transform.localPosition.y , speed_slider.value * 200 -100,Time.deltaTime * 0.1f), 0);
			
			// Eased unrounded toward slider*300 (at most 300 m/s); only the label is rounded.
			speed = Mathf.Lerp(speed, speed_slider.value * 300 ,Time.deltaTime * 0.3f);
			
			
			speed_label.text = Mathf.RoundToInt(speed).ToString() +"m/s";
	}

}
