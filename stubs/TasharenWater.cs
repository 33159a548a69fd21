// A plain stand-in for the water effect's script: Selectmanage holds a field of this type and never uses it.
using UnityEngine;

public class TasharenWater : MonoBehaviour { }
