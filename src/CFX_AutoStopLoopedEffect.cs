/*
 * Stops this particle system and its children effectDuration seconds after each enable, and
 * disables any CFX_Demo_Translate on the same object.
 */
using UnityEngine;

[RequireComponent(typeof(ParticleSystem))]
public class CFX_AutoStopLoopedEffect : MonoBehaviour {

	public float effectDuration = 2.5f;
	private float d;

	void OnEnable()
	{
		d = effectDuration;
	}

	void Update()
	{
		if (d > 0)
		{
			d-= Time.deltaTime;
			if (d <= 0)
			{
				GetComponent<ParticleSystem>().Stop(true);
				CFX_Demo_Translate moveScript = gameObject.GetComponent<CFX_Demo_Translate>();
				if (moveScript != null) moveScript.enabled = false;
			}
		}
	}
}
