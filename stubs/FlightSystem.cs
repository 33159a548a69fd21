// A small working replacement for the flight kit's weapon system: the weapon controller on the plane
// launches one round of the weapon asked for and counts the rounds launched per weapon.
using UnityEngine;

public class FlightSystem : MonoBehaviour
{
	public WeaponController WeaponControl => GetComponent<WeaponController>();
}

public class WeaponController : MonoBehaviour
{
	/// <summary>Rounds launched per weapon: 0 gun, 1 bomb, 2 missile.</summary>
	public readonly int[] launched = new int[3];

	public void LaunchWeapon(int index)
	{
		launched[index]++;
	}
}
