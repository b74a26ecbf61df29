/*
 * Only caches this object's Animator in animacion when Start runs.
 */
using UnityEngine;

public class controlPErsonaje : MonoBehaviour {
	public Animator animacion;

	void Start () {
		animacion = GetComponent<Animator> ();
	}
}
