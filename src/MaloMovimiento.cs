/*
 * Counts itself in controlDificultad on Start, then moves straight at the player by at most
 * velocidad times the frame time.
 */
using UnityEngine;

public class MaloMovimiento : MonoBehaviour {
	public float velocidad;
	private Transform personaje;

	void Start () {
		GameObject.Find ("controlDif").GetComponent<controlDificultad> ().cantidadZombies++;
		personaje = GameObject.Find ("personaje").transform;
	}

	void Update () {
		transform.position = Vector3.MoveTowards (transform.position, personaje.position, velocidad * Time.deltaTime);
	}
}
