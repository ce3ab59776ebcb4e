/*
 * Each time the object is enabled, it starts a coroutine by tag that destroys it after a delay: 3
 * seconds for bullets and hit effects, 8 for bullet power-ups, and 1.5 for score effects. Other
 * tags are left alive.
 */
using UnityEngine;
using System.Collections;

public class DestroyAfter1Sec : MonoBehaviour {

	// Use this for initialization
	void OnEnable () 
	{
		if(gameObject.tag=="bullet")
		{
			StartCoroutine(DestroyFast());
		}
		
		else if(gameObject.tag=="HitFx")
		{
			// Hit-effect sound plays at half volume only when the "sound" preference is exactly
			// "on". Otherwise it is muted.
			if(PlayerPrefs.GetString("sound")!="on")
				
				gameObject.GetComponent<AudioSource>().volume=0;
			
			else
		
				gameObject.GetComponent<AudioSource>().volume=0.5f;
			
			StartCoroutine(DestroyFast());
		}
		
		else if(gameObject.tag=="BulletPowerUp")
		{
			StartCoroutine(DestroySlow());
		}
		
		else if(gameObject.tag=="scoreFx")
		{
			StartCoroutine(DestroyVeryFast());
		}
		
	
	}
	
	void Start () {
	
	}
		
		IEnumerator DestroyFast()
		{
			
			yield return new WaitForSeconds(3);
			
			Destroy(gameObject);
		}
		
		IEnumerator DestroyVeryFast()
		{
			
			yield return new WaitForSeconds(1.5f);
			
			Destroy(gameObject);
		}
		
		IEnumerator DestroySlow()
		{
			
			yield return new WaitForSeconds(8);
			
			Destroy(gameObject);
		}
		
		
		
		void Update ()
{
	}
	
}
