/*
 * Once is_hit is set, applies a single impulse of drection times power on the next physics step,
 * and retags itself "Ground" on touching ground.
 */
using UnityEngine;

public class WoodBox : MonoBehaviour
{

		public float power;
		public Vector3 drection;
		public bool is_hit;
		public bool is_force;
		void Start ()
		{
				is_force = true;
		}
	
		void FixedUpdate ()
		{
				if (is_hit && is_force) {
						rigidbody.AddForce (drection * power, ForceMode.Impulse);

						is_force = !is_force;
				}
		}

		void OnCollisionEnter (Collision other)
		{
				if (other.collider.tag == "Ground") {
						transform.tag = "Ground";
				}
		}

}
