/*
 * On start, hides the "Text" object, switches to fullscreen at the current resolution divided by
 * 1.6, then shows the text again. ponerla loads the "mapa" scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class controlResolucion : MonoBehaviour {
	private Text texto;
	private Animator animacion;
	private GameObject textoObjeto;
	// Use this for initialization
	void Start () {
		texto = GameObject.Find ("Text").GetComponent<Text> ();
		animacion = GameObject.Find ("Text").GetComponent<Animator> ();
		textoObjeto = GameObject.Find ("Text");
		textoObjeto.SetActive (false);

		// Example: a width of 1366 gives 1366 / 1.6 = 853.75, which rounds to 854. The rounded
		// float is then turned into an int by parsing its string.
		int resolucionWidth = int.Parse((Mathf.Round (Screen.currentResolution.width / 1.6f)).ToString());
		int resolucionHeight = int.Parse((Mathf.Round (Screen.currentResolution.height / 1.6f)).ToString());

		Screen.SetResolution (resolucionWidth,resolucionHeight,true);
		textoObjeto.SetActive (true);
	}

	public void ponerla(){
		Application.LoadLevel ("mapa");
	}


}
