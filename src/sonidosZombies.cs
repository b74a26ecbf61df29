/*
 * Plays a random zombie clip whenever controlDificultad reports zombies. It reschedules itself
 * after a random 5 to tiempoSonido seconds.
 */
using UnityEngine;

public class sonidosZombies : MonoBehaviour {
	private AudioSource audio;
	public float tiempoSonido;
	public AudioClip[] sonidos;
	private controlDificultad control;
	// Use this for initialization
	void Start () {
		control = GameObject.Find ("controlDif").GetComponent<controlDificultad> ();
		audio = GetComponent<AudioSource> ();
		sonar ();
	}

	void sonar()
	{
		if (control.cantidadZombies > 0) {
			// The int bounds exclude sonidos.Length, so any valid index can be picked.
			int random = Random.Range (0, sonidos.Length);
			audio.clip = sonidos [random];
			audio.Play ();
		}
		Invoke("sonar",Random.Range(5f,tiempoSonido));
	}
}
