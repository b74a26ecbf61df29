/*
 * Each frame moves toward destino at up to 400 units a second and stops exactly on it;
 * recibirDestino sets destino.
 */
using UnityEngine;

public class moverBotella : MonoBehaviour {
	private Vector3 destino;
	private float velocidad = 400f;

	void recibirDestino (Vector3 destino) {
		this.destino = destino;
	}

	void Update () {
		transform.position = Vector3.MoveTowards (transform.position, destino, velocidad * Time.deltaTime);
	}
}
