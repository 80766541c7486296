// Stand-in for NGUI's UISprite: a sprite component, drawn by no renderer here.
using UnityEngine;

public class UISprite : MonoBehaviour
{
}
