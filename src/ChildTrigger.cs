/*
 * Any trigger entry frees the parent Rigidbody from all movement and rotation constraints.
 */
using UnityEngine;

public class ChildTrigger :MonoBehaviour  {

	void OnTriggerEnter(Collider other) {
		transform.parent.GetComponent<Rigidbody>().constraints=RigidbodyConstraints.None;
	}
}
