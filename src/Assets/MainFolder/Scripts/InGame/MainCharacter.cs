/*
 * Component whose only state is a public DebugImmortal flag, false by default.
 */
using UnityEngine;

public class MainCharacter : MonoBehaviour
{
	public bool DebugImmortal;
}
