// A plain stand-in for the NGUI interface kit: just the widgets and members that the scripts use.
using System;
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text = "";
}

public class UISprite : MonoBehaviour
{
	float fill = 1f;

	/// <summary>Kept within 0..1, as NGUI keeps it.</summary>
	public float fillAmount { get => fill; set => fill = Math.Clamp(value, 0f, 1f); }
}

public class UISlider : MonoBehaviour
{
	float current;

	public float value { get => current; set => current = Math.Clamp(value, 0f, 1f); }
}

public class UIButton : MonoBehaviour { }
