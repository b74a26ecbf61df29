/*
 * Throws bottles toward touched points in the scene. Each physics step, every touch except the
 * movement finger is raycast from the main camera, and a hit that is not on the UI layer spawns a
 * bottle at the hand. That bottle is sent its target through recibirDestino. The remaining count
 * is written to the cantBotellas text. Two coroutines gate repeats: one allows a throw at most
 * every 0.25 s, the other the throw sound at most every 10 s.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class lanzarBotellas : MonoBehaviour {
	private controlPErsonaje animacion;
	private Vector3 destino;
	private LayerMask mascaraPiso;
	public int idBote;
	private Rigidbody yo;
	/// <summary>
	/// Starting stock. Throwing stops once it reaches 0.
	/// </summary>
	public int botellas = 150;
	private Text UIbotellas;
	public Object botella;
	private Transform mano;
	private bool hacerBote = true;
	private bool permitirAudio=true;
	private controlSonidos audio;
	private controlDificultad control;
	// Use this for initialization
	void Start () {
		animacion = GetComponent<controlPErsonaje> ();
		mascaraPiso = LayerMask.GetMask ("Piso");
		yo = GetComponent<Rigidbody>();
		UIbotellas = GameObject.Find ("cantBotellas").GetComponent<Text>();
		mano = GameObject.Find("mano").GetComponent<Transform>();
		audio = GameObject.Find ("Sonidos").GetComponent<controlSonidos> ();
		control = GameObject.Find ("controlDif").GetComponent<controlDificultad> ();
	}

	void FixedUpdate(){
		UIbotellas.text = botellas.ToString ();
		if(Input.touchCount>0){
				if (botellas > 0) {
					Touch[] touches = Input.touches;
					foreach (Touch touch in touches) {	
              // fingerId is offset by one before it is compared with dedoMovimiento. While
              // dedoMovimiento equals 90, no touch throws.
              if(touch.fingerId+1 != control.dedoMovimiento && control.dedoMovimiento!=90){
				Ray rayo;
				RaycastHit hit;
				rayo = Camera.main.ScreenPointToRay(touch.position);
                    if (Physics.Raycast(rayo, out hit, 100))
                            {
						destino = hit.point;
						// Puts the target at the player's height, so the target sent to the bottle
						// is level with the player.
						destino.y = transform.position.y;
                             if(hit.transform.gameObject.layer != LayerMask.NameToLayer("UI") && hacerBote ){
                                              if(permitirAudio){
									audio.audioLanzar();
									permitirAudio = false;
									StartCoroutine(permAudio());
								}
                        	    // hacerBote is cleared before the bottle spawns. Later touches in
                        	    // the same loop are skipped until permitirBote resets it.
                        	    animacion.animacion.SetTrigger("botella");
							hacerBote = false;
							botellas--;
							Object trago = Instantiate(this.botella,mano.position,Quaternion.identity);
							StartCoroutine(permitirBote());
							trago.name = "bote"+idBote;
							// The bottle is found by the name it was just given. The
							// post-increment then advances idBote, so the next bottle gets a new
							// name.
							GameObject amigo = GameObject.Find("bote"+idBote++);
							amigo.SendMessage("recibirDestino",destino);
                             }
				}
				}
				}
		print ("cuenta: "+Input.touchCount);
		}
		}
	}


	IEnumerator permAudio()
	{
		yield return new WaitForSeconds(10);
		permitirAudio = true;
	}
	IEnumerator permitirBote()
	{
		yield return new WaitForSeconds(0.25f);
		hacerBote = true;
	}
}
