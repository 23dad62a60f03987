using UnityEngine;

/// <summary>
/// Holds only NextLevel for other components to read; Start and Update do nothing.
/// </summary>
public class ButtonNext : MonoBehaviour
{
	//Input new level name to change level to go.
	public string NextLevel = "1-1";

	void Start ()
	{
		
	}

	void Update ()
	{
		
	}
}
