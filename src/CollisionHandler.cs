using UnityEngine;

/// <summary>
/// Trigger handler for the dolphin's scene objects. Every object is looked up by name through
/// GameObject.Find, so renaming "dolphine1", "upbg", "downbg", "right", "left", "tk2dCamera",
/// "starpar2" or the sound objects breaks it with a null reference.
/// </summary>
public class CollisionHandler : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// Which branch runs depends on GeneralClass.Level. The edge handling below is shared by Level2
	/// and Level3, and the pickup handling after it is chosen per level.
	/// </summary>
	void OnTriggerEnter(Collider other){

		// Edge bounces apply only to Level2 and Level3. In later levels, touching an edge resets
		// the dolphin instead.
		if (GeneralClass.Level == "Level2" || GeneralClass.Level == "Level3") {
			// Top and Bottom
			if (other.name == "upbg") {
				// Destroy dg Script on Dolphine
				Destroy (GameObject.Find ("dolphine1").GetComponent<dg> ());
				// Set Vector for Dolphine
				if (GameObject.Find ("dolphine1").transform.localScale.x == 0.7f) {
					// The tilt follows the facing set by the side walls. A scale of +0.7 (set by
					// "right") tilts to +30 degrees and -0.7 (set by "left") tilts to -30. The
					// test is an exact float compare, so it only matches the value assigned on
					// those lines.
					GameObject.Find ("dolphine1").transform.localEulerAngles = new Vector3 (0, 0, 30);
					// The push uses this handler's own up vector, not the dolphin's, so it depends
					// on how this object is rotated.
					GameObject.Find ("dolphine1").GetComponent<Rigidbody> ().AddForce (transform.up * 100);
					// The 0.5 s delay lets the upward push act before gravity pulls the dolphin
					// back down.
					Invoke ("EnableGravity", 0.5f);	
				} else {
					GameObject.Find ("dolphine1").transform.localEulerAngles = new Vector3 (0, 0, -30);
					GameObject.Find ("dolphine1").GetComponent<Rigidbody> ().AddForce (transform.up * 100);
					Invoke ("EnableGravity", 0.5f);	
				}
			} 
			else if (other.name == "downbg") {
				// Set Vector for Dolphine
				GameObject.Find ("dolphine1").transform.localEulerAngles = new Vector3 (0,0,0);

				// The top edge is re-armed here and disarmed in EnableGravity, so only one of upbg
				// and downbg is live at a time. This keeps the bounce from firing twice.
				GameObject.Find ("upbg").GetComponent<BoxCollider> ().enabled = true;
				// Kinematic with no gravity holds the dolphin still for the 0.5 s until
				// DisableGravity hands control back.
				GameObject.Find ("dolphine1").GetComponent<Rigidbody> ().useGravity = false;
				GameObject.Find ("dolphine1").GetComponent<Rigidbody> ().isKinematic = true;
				// Call DisableGravity Function
				Invoke("DisableGravity",0.5f);
			} 
			else if (other.name == "right") {
				print ("Right...!!!");

				// The velocity is cleared before the body is made kinematic, so no leftover motion
				// resumes when DisableRight turns physics back on.
				GameObject.Find("dolphine1").GetComponent<Rigidbody>().velocity = Vector3.zero;
				GameObject.Find("dolphine1").GetComponent<Rigidbody>().isKinematic = true;
				// A negative x scale mirrors the sprite. The sign chosen here is what the upbg
				// branch reads to pick its tilt.
				GameObject.Find ("dolphine1").transform.localScale = new Vector3 (0.7f, 0.7f, 1);
				// The wall's collider stays off for 0.2 s so the same contact cannot trigger again
				// before the dolphin turns away.
				GameObject.Find ("right").GetComponent<BoxCollider> ().enabled = false;

				Invoke ("DisableRight", 0.2f);

			} 
			else if (other.name == "left") {
				print ("Left...!!!");

				GameObject.Find("dolphine1").GetComponent<Rigidbody>().velocity = Vector3.zero;
				GameObject.Find("dolphine1").GetComponent<Rigidbody>().isKinematic = true;
				GameObject.Find ("dolphine1").transform.localScale = new Vector3 (-0.7f, 0.7f, 1);
				GameObject.Find ("left").GetComponent<BoxCollider> ().enabled = false;

				Invoke ("DisableLeft", 0.2f);


			}
		}

		// Pickup counters live in static fields and are not reset here, so they carry across scene
		// loads unless something else clears them.
		if (GeneralClass.Level == "Level2") {
			// Each pickup is destroyed on its first hit, so the same pickup cannot be counted
			// twice.
			if (other.name == "ballon1") {
				// Destroy ballon1
				Destroy (GameObject.Find ("ballon1"));
				// Play Ballon Sound
				GameObject.Find ("BallonSound").GetComponent<AudioSource>().Play();
				// Play Star Particle Sustem
				GameObject.Find ("starpar2").GetComponent<ParticleSystem>().Play();
				// Increase ballon count
				GeneralClass.balloncount++;
				// Handle balloon count
				HandleBallon ();
			} else if (other.name == "ballon2") {
				// Destroy ballon2
				Destroy (GameObject.Find ("ballon2"));
				// Play Ballon Sound
				GameObject.Find ("BallonSound").GetComponent<AudioSource>().Play();
				// Play Star Particle Sustem
				GameObject.Find ("starpar2").GetComponent<ParticleSystem>().Play();
				// Increase ballon count
				GeneralClass.balloncount++;
				// Handle balloon count
				HandleBallon ();
			} else if (other.name == "ballon3") {
				// Destroy ballon3
				Destroy (GameObject.Find ("ballon3"));
				// Play Ballon Sound
				GameObject.Find ("BallonSound").GetComponent<AudioSource>().Play();
				// Play Star Particle Sustem
				GameObject.Find ("starpar2").GetComponent<ParticleSystem>().Play();
				// Increase ballon count
				GeneralClass.balloncount++;
				// Handle balloon count
				HandleBallon ();
			} else if (other.name == "ballon4") {
				// Destroy ballon4
				Destroy (GameObject.Find ("ballon4"));
				// Play Ballon Sound
				GameObject.Find ("BallonSound").GetComponent<AudioSource>().Play();
				// Play Star Particle Sustem
				GameObject.Find ("starpar2").GetComponent<ParticleSystem>().Play();
				// Increase ballon count
				GeneralClass.balloncount++;
				// Handle balloon count
				HandleBallon ();
			} else if (other.name == "ballon5") {
				// Destroy ballon5
				Destroy (GameObject.Find ("ballon5"));
				// Play Ballon Sound
				GameObject.Find ("BallonSound").GetComponent<AudioSource>().Play();
				// Play Star Particle Sustem
				GameObject.Find ("starpar2").GetComponent<ParticleSystem>().Play();
				// Increase ballon count
				GeneralClass.balloncount++;
				// Handle balloon count
				HandleBallon ();
			} else if (other.name == "ballon6") {
				// Destroy ballon6
				Destroy (GameObject.Find ("ballon6"));
				// Play Ballon Sound
				GameObject.Find ("BallonSound").GetComponent<AudioSource>().Play();
				// Play Star Particle Sustem
				GameObject.Find ("starpar2").GetComponent<ParticleSystem>().Play();
				// Increase ballon count
				GeneralClass.balloncount++;
				// Handle balloon count
				HandleBallon ();
			} else if (other.name == "ballon7") {
				// Destroy ballon7
				Destroy (GameObject.Find ("ballon7"));
				// Play Ballon Sound
				GameObject.Find ("BallonSound").GetComponent<AudioSource>().Play();
				// Play Star Particle Sustem
				GameObject.Find ("starpar2").GetComponent<ParticleSystem>().Play();
				// Increase ballon count
				GeneralClass.balloncount++;
				// Handle balloon count
				HandleBallon ();
			} else if (other.name == "ballon8") {
				// Destroy ballon8
				Destroy (GameObject.Find ("ballon8"));
				// Play Ballon Sound
				GameObject.Find ("BallonSound").GetComponent<AudioSource>().Play();
				// Play Star Particle Sustem
				GameObject.Find ("starpar2").GetComponent<ParticleSystem>().Play();
				// Increase ballon count
				GeneralClass.balloncount++;
				// Handle balloon count
				HandleBallon ();
			} else if (other.name == "ballon9") {
				// Destroy ballon9
				Destroy (GameObject.Find ("ballon9"));
				// Play Ballon Sound
				GameObject.Find ("BallonSound").GetComponent<AudioSource>().Play();
				// Play Star Particle Sustem
				GameObject.Find ("starpar2").GetComponent<ParticleSystem>().Play();
				// Increase ballon count
				GeneralClass.balloncount++;
				// Handle balloon count
				HandleBallon ();
			}
		} else if (GeneralClass.Level == "Level3") {
			// Only coin1 and coin2 are in an else-if chain. The coins that follow are checked with
			// separate ifs, but a name can match at most one of them, so the result is the same.
			if (other.name == "coin1") {
				// Destory coin1
				Destroy (GameObject.Find ("coin1"));
				// Play Coin Sound
				GameObject.Find ("CoinSound").GetComponent<AudioSource>().Play();
				// Play Star Particle Sustem
				GameObject.Find ("starpar2").GetComponent<ParticleSystem>().Play();
				// Increase coin count
				GeneralClass.coincount++;
				// Handle Coin Count
				HandleCoins();
			} else if (other.name == "coin2") {
				// Destory coin2
				Destroy (GameObject.Find ("coin2"));
				// Play Coin Sound
				GameObject.Find ("CoinSound").GetComponent<AudioSource>().Play();
				// Play Star Particle Sustem
				GameObject.Find ("starpar2").GetComponent<ParticleSystem>().Play();
				// Increase coin count
				GeneralClass.coincount++;
				// Handle Coin Count
				HandleCoins();
			} 
			if (other.name == "coin3") {
				// Destory coin3
				Destroy (GameObject.Find ("coin3"));
				// Play Coin Sound
				GameObject.Find ("CoinSound").GetComponent<AudioSource>().Play();
				// Play Star Particle Sustem
				GameObject.Find ("starpar2").GetComponent<ParticleSystem>().Play();
				// Increase coin count
				GeneralClass.coincount++;
				// Handle Coin Count
				HandleCoins();
			} 
			if (other.name == "coin4") {
				// Destory coin4
				Destroy (GameObject.Find ("coin4"));
				// Play Coin Sound
				GameObject.Find ("CoinSound").GetComponent<AudioSource>().Play();
				// Play Star Particle Sustem
				GameObject.Find ("starpar2").GetComponent<ParticleSystem>().Play();
				// Increase coin count
				GeneralClass.coincount++;
				// Handle Coin Count
				HandleCoins();
			} 
			if (other.name == "coin5") {
				// Destory coin5
				Destroy (GameObject.Find ("coin5"));
				// Play Coin Sound
				GameObject.Find ("CoinSound").GetComponent<AudioSource>().Play();
				// Play Star Particle Sustem
				GameObject.Find ("starpar2").GetComponent<ParticleSystem>().Play();
				// Increase coin count
				GeneralClass.coincount++;
				// Handle Coin Count
				HandleCoins();
			} 
			if (other.name == "coin6") {
				// Destory coin6
				Destroy (GameObject.Find ("coin6"));
				// Play Coin Sound
				GameObject.Find ("CoinSound").GetComponent<AudioSource>().Play();
				// Play Star Particle Sustem
				GameObject.Find ("starpar2").GetComponent<ParticleSystem>().Play();
				// Increase coin count
				GeneralClass.coincount++;
				// Handle Coin Count
				HandleCoins();
			} 
			if (other.name == "coin7") {
				// Destory coin7
				Destroy (GameObject.Find ("coin7"));
				// Play Coin Sound
				GameObject.Find ("CoinSound").GetComponent<AudioSource>().Play();
				// Play Star Particle Sustem
				GameObject.Find ("starpar2").GetComponent<ParticleSystem>().Play();
				// Increase coin count
				GeneralClass.coincount++;
				// Handle Coin Count
				HandleCoins();
			} 
			if (other.name == "coin8") {
				// Destory coin8
				Destroy (GameObject.Find ("coin8"));
				// Play Coin Sound
				GameObject.Find ("CoinSound").GetComponent<AudioSource>().Play();
				// Play Star Particle Sustem
				GameObject.Find ("starpar2").GetComponent<ParticleSystem>().Play();
				// Increase coin count
				GeneralClass.coincount++;
				// Handle Coin Count
				HandleCoins();
			} 
			if (other.name == "coin9") {
				// Destory coin9
				Destroy (GameObject.Find ("coin9"));
				// Play Coin Sound
				GameObject.Find ("CoinSound").GetComponent<AudioSource>().Play();
				// Play Star Particle Sustem
				GameObject.Find ("starpar2").GetComponent<ParticleSystem>().Play();
				// Increase coin count
				GeneralClass.coincount++;
				// Handle Coin Count
				HandleCoins();
			}
		} else if (GeneralClass.Level == "Level4") {
			// Tubes are not destroyed. Their collider is switched off instead, so each tube counts
			// once while staying visible.
			if (other.name == "tube1") {
				// Increase Tube Count
				GeneralClass.tubescount++;
				// Disable Collider for Tube 1
				GameObject.Find ("tube1").GetComponent<BoxCollider> ().enabled = false;
				// Handle Tube Function
				HandleTubes ();
			} else if (other.name == "tube2") {
				// Increase Tube Count
				GeneralClass.tubescount++;
				// Disable Collider for Tube 2
				GameObject.Find ("tube2").GetComponent<BoxCollider> ().enabled = false;
				// Handle Tube Function
				HandleTubes ();
			} else if (other.name == "tube3") {
				// Increase Tube Count
				GeneralClass.tubescount++;
				// Disable Collider for Tube 3
				GameObject.Find ("tube3").GetComponent<BoxCollider> ().enabled = false;
				// Handle Tube Function
				HandleTubes ();
			} else if (other.name == "tube4") {
				// Increase Tube Count
				GeneralClass.tubescount++;
				// Disable Collider for Tube 4
				GameObject.Find ("tube4").GetComponent<BoxCollider> ().enabled = false;
				// Handle Tube Function
				HandleTubes ();
			} else if (other.name == "tube5") {
				// Increase Tube Count
				GeneralClass.tubescount++;
				// Disable Collider for Tube 5
				GameObject.Find ("tube5").GetComponent<BoxCollider> ().enabled = false;
				// Handle Tube Function
				HandleTubes ();
			} else if (other.name == "tube6") {
				// Increase Tube Count
				GeneralClass.tubescount++;
				// Disable Collider for Tube 6
				GameObject.Find ("tube6").GetComponent<BoxCollider> ().enabled = false;
				// Handle Tube Function
				HandleTubes ();
			} else if (other.name == "left1") {
				// Leaving the passage resets the dolphin. Its MyDg component is removed and its
				// collider disabled, so no input or new trigger acts during the one-second pause.
				// The dolphin and camera are then put back at fixed start positions.
				print ("Left1...!!!");
				Destroy (GameObject.Find ("dolphine1").GetComponent<MyDg> ());
				// Disable collider for Dolphine
				GameObject.Find ("dolphine1").GetComponent<BoxCollider> ().enabled = false;
				// Set Position for Dolphine
				GameObject.Find ("dolphine1").transform.position = new Vector3 (0.413f, -1.033f, 0);
				// Set Euler Angles for Dolphine
				GameObject.Find ("dolphine1").transform.localEulerAngles = new Vector3 (0,0,0);
				// Set Position for TK2D Camera
				GameObject.Find ("tk2dCamera").transform.position = new Vector3 (0, -0.81f, -10);
				// Call Handle Left Collider Function
				Invoke("HandleLeftCollider",1);
			}else if (other.name == "right1") {
				print ("Right1...!!!");
				Destroy (GameObject.Find ("dolphine1").GetComponent<MyDg> ());
				// Disable collider for Dolphine
				GameObject.Find ("dolphine1").GetComponent<BoxCollider> ().enabled = false;
				// Set Position for Dolphine
				GameObject.Find ("dolphine1").transform.position = new Vector3 (0.413f, -1.033f, 0);
				// Set Euler Angles for Dolphine
				GameObject.Find ("dolphine1").transform.localEulerAngles = new Vector3 (0,0,0);
				// Set Position for TK2D Camera
				GameObject.Find ("tk2dCamera").transform.position = new Vector3 (0, -0.81f, -10);
				// Call Handle Left Collider Function
				Invoke("HandleLeftCollider",1);
			} else if (other.name == "left2") {
				print ("Left2...!!!");
				Destroy (GameObject.Find ("dolphine1").GetComponent<MyDg> ());
				// Disable collider for Dolphine
				GameObject.Find ("dolphine1").GetComponent<BoxCollider> ().enabled = false;
				// Set Position for Dolphine
				GameObject.Find ("dolphine1").transform.position = new Vector3 (0.413f, -1.033f, 0);
				// Set Euler Angles for Dolphine
				GameObject.Find ("dolphine1").transform.localEulerAngles = new Vector3 (0,0,0);
				// Set Position for TK2D Camera
				GameObject.Find ("tk2dCamera").transform.position = new Vector3 (0, -0.81f, -10);
				// Call Handle Left Collider Function
				Invoke("HandleLeftCollider",1);
			}else if (other.name == "right2") {
				print ("Right2...!!!");
				Destroy (GameObject.Find ("dolphine1").GetComponent<MyDg> ());
				// Disable collider for Dolphine
				GameObject.Find ("dolphine1").GetComponent<BoxCollider> ().enabled = false;
				// Set Position for Dolphine
				GameObject.Find ("dolphine1").transform.position = new Vector3 (0.413f, -1.033f, 0);
				// Set Euler Angles for Dolphine
				GameObject.Find ("dolphine1").transform.localEulerAngles = new Vector3 (0,0,0);
				// Set Position for TK2D Camera
				GameObject.Find ("tk2dCamera").transform.position = new Vector3 (0, -0.81f, -10);
				// Call Handle Left Collider Function
				Invoke("HandleLeftCollider",1);
			}
		} else if (GeneralClass.Level == "Level5") {
			// A ring's collider is disabled on its first pass, so each ring counts once toward the
			// total of 3.
			if (other.name == "ring1") {
				// Play Sound
				GameObject.Find ("RingSound").GetComponent<AudioSource>().Play();
				// Increase Ring Count
				GeneralClass.ringcount++;
				// Disable Box Collider
				GameObject.Find ("ring1").GetComponent<BoxCollider> ().enabled = false;
				// Handle Ring
				HandleRing ();
			} else if (other.name == "ring2") {
				// Play Sound
				GameObject.Find ("RingSound").GetComponent<AudioSource>().Play();
				// Increase Ring Count
				GeneralClass.ringcount++;
				// Disable Box Collider
				GameObject.Find ("ring2").GetComponent<BoxCollider> ().enabled = false;
				// Handle Ring
				HandleRing ();
			} else if (other.name == "ring3") {
				// Play Sound
				GameObject.Find ("RingSound").GetComponent<AudioSource>().Play();
				// Increase Ring Count
				GeneralClass.ringcount++;
				// Disable Box Collider
				GameObject.Find ("ring3").GetComponent<BoxCollider> ().enabled = false;
				// Handle Ring
				HandleRing ();
			} else if (other.name == "top") {
				// In Level5, the top and bottom edges reset the dolphin in the same way the Level4
				// side exits do.
				print ("top...!!!");
				Destroy (GameObject.Find ("dolphine1").GetComponent<MyDg> ());
				// Disable collider for Dolphine
				GameObject.Find ("dolphine1").GetComponent<BoxCollider> ().enabled = false;
				// Set Position for Dolphine
				GameObject.Find ("dolphine1").transform.position = new Vector3 (0.413f, -1.033f, 0);
				// Set Euler Angles for Dolphine
				GameObject.Find ("dolphine1").transform.localEulerAngles = new Vector3 (0,0,0);
				// Set Position for TK2D Camera
				GameObject.Find ("tk2dCamera").transform.position = new Vector3 (0, -0.81f, -10);
				// Call Handle Left Collider Function
				Invoke("HandleLeftCollider",1);
			} else if (other.name == "bottom") {
				print ("Bottom...!!!");
				Destroy (GameObject.Find ("dolphine1").GetComponent<MyDg> ());
				// Disable collider for Dolphine
				GameObject.Find ("dolphine1").GetComponent<BoxCollider> ().enabled = false;
				// Set Position for Dolphine
				GameObject.Find ("dolphine1").transform.position = new Vector3 (0.413f, -1.033f, 0);
				// Set Euler Angles for Dolphine
				GameObject.Find ("dolphine1").transform.localEulerAngles = new Vector3 (0,0,0);
				// Set Position for TK2D Camera
				GameObject.Find ("tk2dCamera").transform.position = new Vector3 (0, -0.81f, -10);
				// Call Handle Left Collider Function
				Invoke("HandleLeftCollider",1);
			}
		}
	}


	/// <summary>
	/// Called by Invoke under its name. After the upward bounce, this swaps the live edge from top to
	/// bottom and lets gravity pull the dolphin down.
	/// </summary>
	void EnableGravity(){
		GameObject.Find ("downbg").GetComponent<BoxCollider> ().enabled = true;
		GameObject.Find ("upbg").GetComponent<BoxCollider> ().enabled = false;
		GameObject.Find ("dolphine1").GetComponent<Rigidbody> ().useGravity = true;
	}

	/// <summary>
	/// Ends the landing on the bottom edge. The dg component is restored only if it is absent, so
	/// repeated landings never attach a second copy.
	/// </summary>
	void DisableGravity(){

		if (GameObject.Find ("dolphine1").GetComponent<dg> () == null) {
			GameObject.Find ("dolphine1").AddComponent<dg> ();
		}
		// Set Gravity False on RigidBody of Dolphine
		GameObject.Find ("dolphine1").GetComponent<Rigidbody> ().useGravity = false;
		// Set IsKinematic False on RigidBody of Dolphine
		GameObject.Find ("dolphine1").GetComponent<Rigidbody> ().isKinematic = false;
		// Disable Collider on Down BG
		GameObject.Find ("downbg").GetComponent<BoxCollider> ().enabled = false;
	}

	/// <summary>
	/// Runs 0.2 s after the right-wall hit. It re-arms the wall and resumes physics with a +30
	/// degree tilt.
	/// </summary>
	void DisableRight(){
		GameObject.Find ("right").GetComponent<BoxCollider> ().enabled = true;
		GameObject.Find ("dolphine1").GetComponent<Rigidbody>().isKinematic = false;
		GameObject.Find ("dolphine1").transform.localEulerAngles = new Vector3 (0,0,30);
	}

	/// <summary>
	/// This is the left-wall counterpart of DisableRight, with the tilt mirrored to -30 degrees.
	/// </summary>
	void DisableLeft(){
		GameObject.Find ("left").GetComponent<BoxCollider> ().enabled = true;
		GameObject.Find ("dolphine1").GetComponent<Rigidbody>().isKinematic = false;
		GameObject.Find ("dolphine1").transform.localEulerAngles = new Vector3 (0,0,-30);
	}

	/// <summary>
	/// The threshold uses &gt;=, so any extra hits past 9 keep showing the button rather than
	/// skipping it.
	/// </summary>
	void HandleBallon(){
		if (GeneralClass.balloncount >= 9) {
			// Call Show Button Fucntion
			Level2.instance.ShowNextBtn();
		}
	}

	void HandleCoins(){
		if (GeneralClass.coincount >= 9) {
			// Call Show Button Fucntion
			Level3.instance.ShowNextBtn();
		}
	}

	/// <summary>
	/// The finish effect plays only once all 6 tubes are counted, not on each single tube.
	/// </summary>
	void HandleTubes(){
		if (GeneralClass.tubescount >= 6) {
			// Call Show Button Fucntion
			Level4.instance.ShowNextBtn();
			// Play Star Particle System
			GameObject.Find ("starpar2").GetComponent<ParticleSystem>().Play();
		}
	}

	void HandleRing(){
		if (GeneralClass.ringcount >= 3) {
			// Call Show Button Function
			Level5.instance.ShowNextBtn();
			// Play Star Particle System
			GameObject.Find ("starpar2").GetComponent<ParticleSystem>().Play();
		}
	}

	/// <summary>
	/// Runs 1 s after a reset. The collider is re-enabled only if the dolphin is below y -0.7. The
	/// reset position of -1.033 satisfies this, but a dolphin moved above that line in the meantime
	/// stays without a collider.
	/// </summary>
	void HandleLeftCollider(){
		// Attach MyDg Script to Dolphine
		GameObject.Find ("dolphine1").AddComponent<MyDg> ();
		if (GameObject.Find ("dolphine1").transform.position.y < -0.7f) {
			// Enable collider for Dolphine
			GameObject.Find ("dolphine1").GetComponent<BoxCollider> ().enabled = true;
		}
	}
}
