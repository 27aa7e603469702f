/*
 * Feeds cubes into ten side slots, with indices 0–4 at positive x and 5–9 at negative x. On each
 * interval, a random cube type is copied into the first empty slot, and when no slot is empty the
 * game fails. The slot array, the timer and the particle template are static and shared with other
 * scripts.
 */
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class Slot : MonoBehaviour
{
	public static int slotPrevTime;
	public static Array slots;
	public static Transform m20;
    public void Start()
    {
        slotPrevTime = (int)Time.timeSinceLevelLoad;
		slots = new GameObject[10];
		m20 = GameObject.Find("M20").transform;
    }
	public void Update() {
		if(GameLoop.gameState=="GAMEPLAY") {
			
			GameObject z; 
			// The interval shrinks as the level rises: with diffDeltaTime 5 and level 100, it is 5
			// × (1.1 − 0.5) = 3 seconds.
			var speedt = GameLoop.diffDeltaTime*(1.1f-UnityBuiltins.parseFloat(GameLoop.curLevel)/200);
			if(slotPrevTime + speedt < Time.timeSinceLevelLoad) {
				// The timer is stored as a truncated whole second.
				slotPrevTime = (int)Time.timeSinceLevelLoad;
				var emptySlot = findEmptySlot();
				if(emptySlot != 10) {
					if(emptySlot < 5) {
						// Slots are stacked down from y 6 in steps of 1.8, so slot 2 sits at y 2.4
						// (slot 7 on the other side matches it).
						slots[emptySlot] = Instantiate(GameObject.Find(nextCubeInSlot()), new Vector3(+12.5f,6-emptySlot*1.8f,-12), Quaternion.Euler(0,75,0));
						z = (GameObject)slots[emptySlot];
						z.transform.localScale = new Vector3(0.8f,0.8f,0.8f);
					} else {
						slots[emptySlot] = Instantiate(GameObject.Find(nextCubeInSlot()), new Vector3(-12.5f,6-(emptySlot-5)*1.8f,-12), Quaternion.Euler(0,15,0));
						z = (GameObject)slots[emptySlot];
						z.transform.localScale = new Vector3(0.8f,0.8f,0.8f);
					}
				} else {
					if(GameLoop.sounds) GameLoop.failedSound.Play();
					GameLoop.gameState = "GAMEFAILED";
				}

			}
			
			for(var i = 0; i < 5; i++) {
				if((GameObject)slots[i] != null) {
					z = (GameObject)slots[i];
					// Each frame, a cube moves only while its x lies beyond 11.13, or below -11.13
					// for slots 5–9.
					if(z.transform.position.x > 11.13f) z.transform.Translate(-Vector3.forward * Time.deltaTime);
				}
			}
			for(var i = 5; i < 10; i++) {
				if((GameObject)slots[i] != null) {
					z = (GameObject)slots[i];
					if(z.transform.position.x < -11.13f) z.transform.Translate(Time.deltaTime,0,0);
				}
			}
			
		}
	}

	public int findEmptySlot() {
		for(var i = 0; i < 10; i++) {
			if((GameObject)slots[i] == null) return i;
		}
		// 10 is the sentinel for "all full", which Update treats as failure.
		return 10;
	}


	public static bool isCubeInTheSlot(GameObject obj) {
		GameObject f;
		for(var i = 0; i < 10; i++) {
			if((GameObject)slots[i] != null) {
				f = (GameObject)slots[i];
				if(f.GetInstanceID() == obj.GetInstanceID()) return true;
			}
		}
		return false;
	}
	
	public string nextCubeInSlot() {
		if(GameLoop.gameState=="GAMEPLAY") {
			var childs = GameObject.Find("MainObject").transform.childCount;
			// Range(0, childs) gives 0 to childs - 1, so every child can be picked.
			string childname = GameObject.Find("MainObject").transform.GetChild(Random.Range(0,childs)).gameObject.transform.name;
				// Drops the child name's last seven characters and prefixes AllCubes/ to name the
				// template that Update finds and copies.
				childname = childname.Substring(0,childname.Length - 7);
				childname = "AllCubes/"+childname;
			return childname;
		}
		return null;
	}
	
	public static void ClearSlots() {
		GameObject z;
		for(var i = 0; i < 10; i++) {
			if((GameObject)slots[i] != null) {
				z = (GameObject)slots[i];
				Destroy(z.transform.gameObject);
				slots[i] = null;
				// A cleared cube costs 20 points and fires a particle burst, but only while the
				// score is at least 20.
				if(GameLoop.score >= 20) {
					GameLoop.score -= 20;
					Transform newM20 = (Transform)Instantiate(m20, new Vector3(z.transform.position.x, z.transform.position.y, z.transform.position.z+1), Quaternion.identity);
					ParticleEmitter pe = (ParticleEmitter)newM20.GetComponent(typeof(ParticleEmitter));
					pe.emit = true;
				}
			}
		}
	}
}
