/*
 * Each frame, casts a ray 1 unit straight down from three points: left, middle and right. For each
 * ray that hits a collider tagged "Floor", it adds a skid mark there along the surface normal with
 * a strength of 1. Each point keeps its own index. That index is passed to Skidmarks.AddSkidMark
 * and replaced by the value it returns, so each point's marks continue from its previous one.
 */
using UnityEngine;

public class MakeskidMark : MonoBehaviour {
    public Skidmarks skidmarks;
    public Transform leftSkidmarkPos;
	
	public Transform rightSkidmarkPos;
	
	public Transform middle_mark;
	
	public bool		LR_flag;
	
	public bool 	paint_skid_flag;
    /// <summary>
    /// Starts at -1 before any mark is placed. A missed ray leaves the stored value as it is, and
    /// it is passed again on the next hit.
    /// </summary>
    int leftSkidmarkIndex = -1;
    int rightSkidmarkIndex = -1;
	int middleSkidmarkIndex = -1;

    void Update()
    {
		
		
		CreateSkidMark();
		
    }

    void CreateSkidMark()
    {
        


        RaycastHit leftHit;
        // A range of 1 means marks appear only when the point is within 1 unit of the ground.
        if (Physics.Raycast(leftSkidmarkPos.position, Vector3.down, out leftHit, 1f))
        {
            if (leftHit.transform.tag == "Floor")
            {
            leftSkidmarkIndex = skidmarks.AddSkidMark(leftSkidmarkPos.transform.position, leftHit.normal, 1f, leftSkidmarkIndex);
            }
        }
		
		 RaycastHit middleHit;
        if (Physics.Raycast(middle_mark.position, Vector3.down, out middleHit, 1f))
        {
            if (middleHit.transform.tag == "Floor")
				{
				middleSkidmarkIndex = skidmarks.AddSkidMark(middle_mark.transform.position, middleHit.normal, 1f, middleSkidmarkIndex);
				}
        }

        RaycastHit rightHit;
        if (Physics.Raycast(rightSkidmarkPos.position, Vector3.down, out rightHit, 1f))
        {
            if (rightHit.transform.tag == "Floor")
            {
				rightSkidmarkIndex = skidmarks.AddSkidMark(rightSkidmarkPos.transform.position, rightHit.normal, 1f, rightSkidmarkIndex);
			}
        }

        
    }
	
	
}
