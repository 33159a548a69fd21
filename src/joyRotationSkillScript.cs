/*
 * Runs a roll-dodge move started by a horizontal drag. A drag to the right sets rot_skill_LR_flag
 * and a drag to the left clears it; either one sets first_flag and skill_rot_start_flag in
 * GlovalScripts. While riRuck_falg is true, Update first moves this transform toward x ±30 and z
 * 40 and rolls it toward ±400 degrees. Once z passes 38, it moves back to x 0, z 6 and a roll of
 * 0. Separately, player_jalong_flag records whether the local x is outside -1..1.
 */
using UnityEngine;

public class joyRotationSkillScript : MonoBehaviour 
{
	float lpos_x;
	
	float rot_X;
	
	/// <summary>
	/// 6 is the resting z that the return phase eases back to.
	/// </summary>
	float lpos_z=6f;
	
	float skill_val=1;
	
	float drag_Lf_Value, drag_Rt_Value;
	
	bool first_flag;
	
	public	UISprite	skill_sprite;
	
	public	GameObject	ft_plane, sd_plane, plane_3, plane_4, plane_5;
	
	bool minuse_flag;
	
	// Use this for initialization
	void Start () 
	{
		
	}
		
			
	/// <summary>
	/// Must be called at drag start so that Skill_Drag_Out_Func can compare the two x positions.
	/// </summary>
	public void Skill_Drag_Int_Func()
	{
		drag_Lf_Value = Input.mousePosition.x;	
	}
	
	public void Skill_Drag_Out_Func()
	{
		drag_Rt_Value = Input.mousePosition.x;
	
	

		// Drags are ignored while ChangRuck_Aular_flag is set; equal x positions count as a left
		// roll.
		if(!GlovalScripts.ChangRuck_Aular_flag)
		{
		if( drag_Lf_Value < drag_Rt_Value)
		{
			if(!minuse_flag)
			{
				GlovalScripts.rot_skill_LR_flag = true;
				GlovalScripts.first_flag = true;
				GlovalScripts.skill_rot_start_flag = true;
			}
		}
		else
		{
			if(!minuse_flag)
			{
				GlovalScripts.first_flag = true;
				GlovalScripts.rot_skill_LR_flag = false;
				GlovalScripts.skill_rot_start_flag = true;
			}
		}
		}
	}
	
// Update is called once per frame
	void Update () 
	{
		if(transform.localPosition.x < 1 && transform.localPosition.x > -1)
			{
				GlovalScripts.player_jalong_flag =false;
			}
			else
			{
				GlovalScripts.player_jalong_flag = true;
			}
		
		if(GlovalScripts.skill_rot_start_flag && GlovalScripts.riRuck_falg)
		{
		if(GlovalScripts.rot_skill_LR_flag )
		{
			if(GlovalScripts.first_flag)
			{
				lpos_x = Mathf.Lerp(lpos_x, 30f , Time.deltaTime*2f);
				lpos_z = Mathf.Lerp(lpos_z, 40f , Time.deltaTime*2f);							
				// 400 degrees is more than a full turn, so the roll spins once and ends 40 degrees
				// past upright before easing back.
				rot_X = Mathf.Lerp(rot_X, 400f , Time.deltaTime*2f);
			}
			else
			{
				lpos_x = Mathf.Lerp(lpos_x, 0f , Time.deltaTime*5f);
				lpos_z = Mathf.Lerp(lpos_z, 6f , Time.deltaTime*5f);
				rot_X = Mathf.Lerp(rot_X, 0f , Time.deltaTime*4f);
			}
			// The lerp toward 40 never arrives, so 38 is the point where the outward phase ends
			// and the return begins.
			if(lpos_z > 38)
			{
				GlovalScripts.first_flag= false;
			}
		}
		else
		{
			if(GlovalScripts.first_flag)
			{
		
				lpos_x = Mathf.Lerp(lpos_x, -30f , Time.deltaTime*2f);
				lpos_z = Mathf.Lerp(lpos_z, 40f , Time.deltaTime*2f);
				rot_X = Mathf.Lerp(rot_X, -400f , Time.deltaTime*2f);
			}
			else
			{
				lpos_x = Mathf.Lerp(lpos_x, 0f , Time.deltaTime*5f);
				lpos_z = Mathf.Lerp(lpos_z, 6f , Time.deltaTime*5f);
				rot_X = Mathf.Lerp(rot_X, 0f , Time.deltaTime*4f);
			}
				
				if(lpos_z > 38)
			{
				GlovalScripts.first_flag= false;
			}
			}
		
			// The local y is kept as it is; only x and z come from the skill.
			transform.localPosition = new Vector3(lpos_x, transform.localPosition.y, lpos_z);
		
		
		transform.localRotation = Quaternion.Euler(transform.localEulerAngles.x, transform.localEulerAngles.y, rot_X);
		}
		
	}
}
