/*
 * Makes an object act as a one-shot explosive. On Start it caches its audio and material, then
 * waits one frame before pushing nearby rigidbodies outward. On the first collision with an object
 * tagged "Player", it plays a sound, vibrates the device and spawns particles. It then blasts
 * rigidbodies within 10 units and destroys itself.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

namespace UnityStandardAssets.Effects
{
    public class ExplosionPhysicsForce : MonoBehaviour
    {
    	
    	private MeshRenderer m;
    	private Material material;
        public ParticleSystem ps;
    	public AudioSource a;
        [SerializeField] private Text t;
        /// <summary>
        /// Latches to true on the first Player hit so the explosion effects fire only once.
        /// </summary>
        private bool ex = false;
        // Use this for initialization
        private void Start()
        {
        	a = GetComponent<AudioSource>();
            m = GetComponent<MeshRenderer>();
            // Reading the renderer's material gives this object its own instance, so the later
            // colour change does not affect other objects sharing it.
            material = m.material;
            StartCoroutine(DelayedStart());
	
        }

        private IEnumerator DelayedStart()
        {
            // wait one frame because some explosions instantiate debris which should then
            // be pushed by physics force
            yield return null;

            float multiplier = GetComponent<ParticleSystemMultiplier>().multiplier;
            var r = 1000f;
            var cols = Physics.OverlapSphere(transform.position, r);
            var rigidbodies = new List<Rigidbody>();
            foreach (var col in cols)
            {
                // A body with several colliders appears only once, so it gets a single impulse.
                if (col.attachedRigidbody != null && !rigidbodies.Contains(col.attachedRigidbody))
                {
                    rigidbodies.Add(col.attachedRigidbody);
                }
            }
            foreach (var rb in rigidbodies)
            {
                // Force weakens with distance up to radius r; the upwards modifier of 100 lifts
                // struck bodies strongly.
                rb.AddExplosionForce(explosionForce, transform.position, r, 100, ForceMode.Impulse);
            }
        }

        public float explosionForce = 4f;
        
        private void OnCollisionEnter(Collision col){
        	if (t != null) t.text = "Hahahah :3 finish is behind you ;)";
        	if (col.gameObject.tag == "Player" && ex==false){
        		AudioSource.PlayClipAtPoint(a.clip, transform.position);
        		Handheld.Vibrate();
	   			Instantiate(ps,transform.position,transform.rotation);
	   			ex=true;

	      		Vector3 explosionPos = transform.position;
		        Collider[] colliders = Physics.OverlapSphere(explosionPos, 10);
		        foreach (Collider hit in colliders){
		            Rigidbody rb = hit.GetComponent<Rigidbody>();
		            material.color = new Color(0.0f, 0.0f, 0.0f);
		            if (rb != null) rb.AddExplosionForce(1000000, explosionPos, 10, 3.0F);
		            // Unity defers destruction until after the current frame's update, so the loop
		            // still finishes.
		            Destroy(this.gameObject);
		        }  
        	}
        }
    }
}
