// A small working replacement for the skid mark renderer: it keeps each mark, and the mark before it in
// its trail, instead of drawing them.
using System.Collections.Generic;
using UnityEngine;

public class Skidmarks : MonoBehaviour
{
	public struct Mark
	{
		public Vector3 position, normal;
		public float intensity;
		public int lastIndex;
	}

	public readonly List<Mark> marks = new List<Mark>();

	/// <summary>Keeps a mark joined to the mark at lastIndex, or starting a trail at -1, and returns its own
	/// index, which the caller passes back as lastIndex for its next mark.</summary>
	public int AddSkidMark(Vector3 pos, Vector3 normal, float intensity, int lastIndex)
	{
		marks.Add(new Mark { position = pos, normal = normal, intensity = intensity, lastIndex = lastIndex });
		return marks.Count - 1;
	}
}
