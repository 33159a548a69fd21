/*
 * Turns HUD fire-button presses into weapon launches on the FlightSystem on the same object. Press
 * and release handlers set per-weapon flags by button name. Update then fires weapon 0 (bullets)
 * or 1 (bombs) every frame while held, as long as its gauge sprite stays filled. Weapon 2 fires
 * every frame while held, with no gauge.
 */
using UnityEngine;

public class fire_Controller : MonoBehaviour 
{
	private FlightSystem flight;
	bool bullet_shoot_flag;
	bool blt_ready_flag;
	
	public UISprite bullet_sprite;
	
	bool missile_shoot_flag;
	bool mlt_ready_flag;
	
	public UISprite napamBlt_sprit;
	bool bomb_shoot_flag;

	// Use this for initialization
	void Start () 
	{
		GlovalScripts.shoot_flag = false;
		flight = GetComponent<FlightSystem>();
	}
	
	// Update is called once per frame
	void Update () 
	{
		
		
		if(bullet_shoot_flag)
		{
			// Holding drains 0.2 per second and releasing refills 0.1 per second. A full gauge
			// lasts 4.5 seconds down to 0.1, and refilling from 0 to 1 takes 10 seconds.
			bullet_sprite.fillAmount = bullet_sprite.fillAmount - Time.deltaTime * 0.2f;
			
			// Below 0.1 the gauge snaps to 0 and launching stops until the button is released and
			// the gauge refills.
			if(bullet_sprite.fillAmount < 0.1f)
			{
				bullet_sprite.fillAmount = 0;
			}
			else
			{
				flight.WeaponControl.LaunchWeapon(0);
			}
		}
		else
		{
			bullet_sprite.fillAmount = bullet_sprite.fillAmount + Time.deltaTime * 0.1f;
		}
		if(bomb_shoot_flag)
		{
			napamBlt_sprit.fillAmount = napamBlt_sprit.fillAmount - Time.deltaTime * 0.2f;
			if(napamBlt_sprit.fillAmount < 0.1f)
			{
				napamBlt_sprit.fillAmount = 0;
			}
			else
			{
				flight.WeaponControl.LaunchWeapon(1);
			}
		}
		else
		{
			napamBlt_sprit.fillAmount = napamBlt_sprit.fillAmount + Time.deltaTime * 0.1f;
		}
		if(missile_shoot_flag)
		{
			
		
				flight.WeaponControl.LaunchWeapon(2);
		
		}
	}




	
	public void Fire_start_shoot_func(UIButton bttn)
	{
		GlovalScripts.shoot_flag = true;
		// Buttons are told apart only by their GameObject names, so renaming a button breaks its
		// link to a weapon.
		if(bttn.name == "Button - Bullet" )
		{
			bullet_shoot_flag = true;
		}
		else if(bttn.name == "Button - Missile" )
		{
				missile_shoot_flag = true;
		}
		else if(bttn.name == "Button - bomb")
		{
				bomb_shoot_flag = true;
		}
	}
	
	
	public void Fire_end_shoot_func(UIButton bttn)
	{
		// Cleared on any release, even if another fire button is still held.
		GlovalScripts.shoot_flag = false;
		if(bttn.name == "Button - Bullet" )
		{
			bullet_shoot_flag = false;
		}
		else if(bttn.name == "Button - Missile" )
		{
			missile_shoot_flag = false;	
		}
		else if(bttn.name == "Button - bomb")
		{
			bomb_shoot_flag = false;
		}
	}
	
}
