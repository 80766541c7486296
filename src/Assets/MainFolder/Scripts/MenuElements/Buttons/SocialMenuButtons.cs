/*
 * When Facebook is disabled at Awake, moves the two social buttons up along their local up axis,
 * by 0.4 and 0.2 units.
 */
using UnityEngine;
using Mando;
public class SocialMenuButtons : MonoBehaviour
{
	[SerializeField] private GameObject _amaButton;
	[SerializeField] private GameObject _mandoButton;


	private void Awake()
	{
		if (!FacebookSystem.Instance.IsEnabled)
		{
			_amaButton.transform.Translate(Vector3.up * 0.4f);
			_mandoButton.transform.Translate(Vector3.up * 0.2f);
		}
	}
}
