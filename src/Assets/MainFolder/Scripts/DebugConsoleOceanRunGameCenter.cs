/*
 * Declares an empty MonoBehaviour with no fields, methods or behavior of its own.
 */
using UnityEngine;
using Mando;

public class DebugConsoleOceanRunGameCenter : MonoBehaviour
{

}
