/*
 * Handles clicks on cubes in a select-three game. GameLoop.nextSelectedTile counts the held picks
 * (0, 1 or 2), and GameLoop.selectedTile1 and selectedTile2 hold them. Cubes match when their
 * GameObject names are equal and their instance IDs differ, so three distinct same-named cubes are
 * removed together. Held picks carry a PulseCube component; dropping a pick removes it and
 * restores scale 0.8 if the cube is in a slot, or 1.0 otherwise. Start must have run before a
 * removal, because removal clones the effect objects it caches.
 */
using UnityEngine;

[System.Serializable]
public class SelectCube : MonoBehaviour {
	/// <summary>
	/// These effect templates are found by scene name in Start and cloned with Instantiate on each
	/// removal.
	/// </summary>
	private Transform cubeExplosion;
	private Transform scoreExplosion;
	private Transform p100;  // +100
	private  Transform m10;  // -10

	public void Start () {
		cubeExplosion = GameObject.Find ("CubeExplosion").transform;
		scoreExplosion = GameObject.Find ("ScoreExplosion").transform;
		p100 = GameObject.Find ("P100").transform;
		m10 = GameObject.Find ("M10").transform;
	}

	/// <summary>
	/// This only acts during GAMEPLAY, and the branch taken depends on nextSelectedTile, which each
	/// branch leaves at 0, 1 or 2.
	/// </summary>
	public void OnMouseDown () {
		if (GameLoop.gameState == "GAMEPLAY") {
			// With no cube held, the clicked cube becomes the first pick and starts pulsing.
			if (GameLoop.nextSelectedTile == 0) {
				GameLoop.selectedTile1 = transform.gameObject;
				GameLoop.selectedTile1.AddComponent("PulseCube");
				if (GameLoop.sounds)
					GameLoop.cubeSelectSound.audio.Play();
				GameLoop.nextSelectedTile = 1;
			} else {
				// With one cube held, a same-named but distinct cube becomes the second pick;
				// clicking the held cube itself does nothing.
				if (GameLoop.nextSelectedTile == 1) {
					if (GameLoop.selectedTile1.name == transform.gameObject.name) {
						if(GameLoop.selectedTile1.GetInstanceID()!=transform.gameObject.GetInstanceID()) {
							GameLoop.selectedTile2 = transform.gameObject;
							GameLoop.selectedTile2.AddComponent("PulseCube");
							if (GameLoop.sounds)
								GameLoop.cubeSelectSound.Play();
							GameLoop.nextSelectedTile = 2;
						}
					} else {
						// If the name differs, the old pick stops pulsing and gets its resting
						// scale back, and the clicked cube replaces it as the only pick.
						Destroy(GameLoop.selectedTile1.GetComponent("PulseCube"));
						if (Slot.isCubeInTheSlot(GameLoop.selectedTile1)) {
							var scale = GameLoop.selectedTile1.transform.localScale;
							
							scale.x = scale.y = scale.z = 0.8f;
							GameLoop.selectedTile1.transform.localScale = scale;
						} else {
							var scale = GameLoop.selectedTile1.transform.localScale;
							
							scale.x = scale.y = scale.z = 1.0f;
							GameLoop.selectedTile1.transform.localScale = scale;
						}
						GameLoop.selectedTile1 = transform.gameObject;
						GameLoop.selectedTile1.AddComponent("PulseCube");
						if (GameLoop.sounds)
							GameLoop.cubeSelectSound.Play();
						GameLoop.nextSelectedTile = 1;
					}
				} else {
					// With two cubes held, a third same-named cube that is neither pick completes
					// the set, and all three are removed.
					if (GameLoop.nextSelectedTile == 2) {
						if (GameLoop.selectedTile1.name == transform.gameObject.name) {
							if(GameLoop.selectedTile1.GetInstanceID()!=transform.gameObject.GetInstanceID() && GameLoop.selectedTile2.GetInstanceID()!=transform.gameObject.GetInstanceID()) {
								if (GameLoop.sounds) {
									GameLoop.cubeSelectSound.Play();
									GameLoop.cubeRemoveSound.Play();
								}
								// For the clicked cube, one outside a slot lowers
								// numOfCubesOnTable and adds 100. One in a slot costs 10 only
								// while score is at least 10, so score never drops below zero
								// here. With score 15 and all three cubes in slots, the score goes
								// to 5, then stays 5.
								if (!Slot.isCubeInTheSlot(transform.gameObject)) {
									GameLoop.numOfCubesOnTable -= 1;
									GameLoop.score += 100;
									// The score burst at a fixed position is emitted only in this
									// clicked-cube step, not for the other two cubes.
									var scoreEffect = (Transform)Instantiate(scoreExplosion,new Vector3(-3.3f,5.7f,0.5f),Quaternion.identity);
									ParticleEmitter scoreEmitter = (ParticleEmitter)scoreEffect.GetComponent(typeof(ParticleEmitter));
									
									scoreEmitter.emit = true;
								} else if (GameLoop.score >= 10) {
									GameLoop.score -= 10;
									var scoreEffect = (Transform)Instantiate(scoreExplosion,new Vector3(-3.3f,5.7f,0.5f),Quaternion.identity);
									ParticleEmitter scoreEmitter = (ParticleEmitter)scoreEffect.GetComponent(typeof(ParticleEmitter));
									
									scoreEmitter.emit = true;
								}
								Transform explosion;
								// The effect depends on x position, not on slot state. Inside -9 <
								// x < 9, the explosion sits at the cube and the +100 effect at
								// z+5. Otherwise both the explosion and the -10 effect sit at z+1.
								if (transform.position.x > -9 && transform.position.x < 9) {
									explosion = (Transform)Instantiate(cubeExplosion,new Vector3(transform.position.x,transform.position.y,transform.position.z),Quaternion.identity);
									var bonus1 = (Transform)Instantiate(p100,new Vector3(transform.position.x,transform.position.y,transform.position.z+5),Quaternion.identity);
									ParticleEmitter bonusEmitter = (ParticleEmitter)bonus1.GetComponent(typeof(ParticleEmitter));
									
									bonusEmitter.emit = true;
								} else {
									explosion = (Transform)Instantiate(cubeExplosion,new Vector3(transform.position.x,transform.position.y,transform.position.z+1),Quaternion.identity);
									var penalty1 = (Transform)Instantiate(m10,new Vector3(transform.position.x,transform.position.y,transform.position.z+1),Quaternion.identity);
									ParticleEmitter penaltyEmitter = (ParticleEmitter)penalty1.GetComponent(typeof(ParticleEmitter));
									
									penaltyEmitter.emit = true;
								}
								ParticleEmitter pe = (ParticleEmitter)explosion.GetComponent(typeof(ParticleEmitter));
								
								pe.emit = true;
								Destroy(transform.gameObject);
								// The same scoring and effects are repeated for the first pick,
								// and then for the second, before each is destroyed.
								if (!Slot.isCubeInTheSlot(GameLoop.selectedTile1)) {
									GameLoop.numOfCubesOnTable -= 1;
									GameLoop.score += 100;
								} else if (GameLoop.score >= 10)
									GameLoop.score -= 10;
								if (GameLoop.selectedTile1.transform.position.x > -9 && GameLoop.selectedTile1.transform.position.x < 9) {
									explosion = (Transform)Instantiate(cubeExplosion,new Vector3(GameLoop.selectedTile1.transform.position.x,GameLoop.selectedTile1.transform.position.y,GameLoop.selectedTile1.transform.position.z),Quaternion.identity);
									var bonus2 = (Transform)Instantiate(p100,new Vector3(GameLoop.selectedTile1.transform.position.x,GameLoop.selectedTile1.transform.position.y,GameLoop.selectedTile1.transform.position.z+5),Quaternion.identity);
									ParticleEmitter bonusEmitter = (ParticleEmitter)bonus2.GetComponent(typeof(ParticleEmitter));
									
									bonusEmitter.emit = true;
								} else {
									explosion = (Transform)Instantiate(cubeExplosion,new Vector3(GameLoop.selectedTile1.transform.position.x,GameLoop.selectedTile1.transform.position.y,GameLoop.selectedTile1.transform.position.z+1),Quaternion.identity);
									var penalty2 = (Transform)Instantiate(m10,new Vector3(GameLoop.selectedTile1.transform.position.x,GameLoop.selectedTile1.transform.position.y,GameLoop.selectedTile1.transform.position.z+1),Quaternion.identity);
									ParticleEmitter penaltyEmitter = (ParticleEmitter)penalty2.GetComponent(typeof(ParticleEmitter));
									
									penaltyEmitter.emit = true;
								}
								pe = (ParticleEmitter)explosion.GetComponent(typeof(ParticleEmitter));
								pe.emit = true;
								Destroy(GameLoop.selectedTile1);
								if (!Slot.isCubeInTheSlot(GameLoop.selectedTile2)) {
									GameLoop.numOfCubesOnTable -= 1;
									GameLoop.score += 100;
								} else if (GameLoop.score >= 10)
									GameLoop.score -= 10;
								if (GameLoop.selectedTile2.transform.position.x > -9 && GameLoop.selectedTile2.transform.position.x < 9) {
									explosion = (Transform)Instantiate(cubeExplosion,new Vector3(GameLoop.selectedTile2.transform.position.x,GameLoop.selectedTile2.transform.position.y,GameLoop.selectedTile2.transform.position.z),Quaternion.identity);
									var bonus3 = (Transform)Instantiate(p100,new Vector3(GameLoop.selectedTile2.transform.position.x,GameLoop.selectedTile2.transform.position.y,GameLoop.selectedTile2.transform.position.z+5),Quaternion.identity);
									ParticleEmitter bonusEmitter = (ParticleEmitter)bonus3.GetComponent(typeof(ParticleEmitter));
									
									bonusEmitter.emit = true;
								} else {
									explosion = (Transform)Instantiate(cubeExplosion,new Vector3(GameLoop.selectedTile2.transform.position.x,GameLoop.selectedTile2.transform.position.y,GameLoop.selectedTile2.transform.position.z+1),Quaternion.identity);
									var penalty3 = (Transform)Instantiate(m10,new Vector3(GameLoop.selectedTile2.transform.position.x,GameLoop.selectedTile2.transform.position.y,GameLoop.selectedTile2.transform.position.z+1),Quaternion.identity);
									ParticleEmitter penaltyEmitter = (ParticleEmitter)penalty3.GetComponent(typeof(ParticleEmitter));
									
									penaltyEmitter.emit = true;
								}
								pe = (ParticleEmitter)explosion.GetComponent(typeof(ParticleEmitter));
								pe.emit = true;
								Destroy(GameLoop.selectedTile2);
								// All three cubes are gone, so selection starts over from no
								// picks.
								GameLoop.nextSelectedTile = 0;
							}
						} else {
							// If the name differs from the pair, both picks are reset as in the
							// one-pick case, and the clicked cube starts a new selection as the
							// only pick.
							Destroy(GameLoop.selectedTile1.GetComponent("PulseCube"));
							if (Slot.isCubeInTheSlot(GameLoop.selectedTile1)) {
								var scale = GameLoop.selectedTile1.transform.localScale;
								
								scale.x = scale.y = scale.z = 0.8f;
								GameLoop.selectedTile1.transform.localScale = scale;
							} else {
								var scale = GameLoop.selectedTile1.transform.localScale;
								
								scale.x = scale.y = scale.z = 1.0f;
								GameLoop.selectedTile1.transform.localScale = scale;
							}
							Destroy(GameLoop.selectedTile2.GetComponent("PulseCube"));
							if (Slot.isCubeInTheSlot(GameLoop.selectedTile2)) {
								var scale = GameLoop.selectedTile2.transform.localScale;
								
								scale.x = scale.y = scale.z = 0.8f;
								GameLoop.selectedTile2.transform.localScale = scale;
							} else {
								var scale = GameLoop.selectedTile2.transform.localScale;
								
								scale.x = scale.y = scale.z = 1.0f;
								GameLoop.selectedTile2.transform.localScale = scale;
							}
							GameLoop.selectedTile1 = transform.gameObject;
							GameLoop.selectedTile1.AddComponent("PulseCube");
							if (GameLoop.sounds)
								GameLoop.cubeSelectSound.Play();
							GameLoop.nextSelectedTile = 1;
						}
					}
				}
			}
		}
	}

}
