/*
 * Shows one menu panel at a time by moving panels between z 0, which shows them, and z 30, which
 * hides them. While the game is paused, Update brings forward the panel for the shared menu state
 * and pushes the others back. During gameplay it pushes back any panel at z 0. A click during
 * gameplay pauses the game.
 */
using UnityEngine;

[System.Serializable]
public class inGameMenuButton : MonoBehaviour
{
	public GameObject igmb;
	public GameObject igmo;
	public GameObject igmq;
	public GameObject succ;
	public GameObject llev;
	public GameObject fail;
	
    public void Start()
    {
		igmb = GameObject.Find("In-GameMenuBackground");
		igmo = GameObject.Find("In-GameMenuOptionsBackground");
		igmq = GameObject.Find("In-GameMenuQuitBackground");
		succ = GameObject.Find("Success");
		llev = GameObject.Find("LastLevel");
		fail = GameObject.Find("Failed");
    }
	private static void SetZ(GameObject obj, float z) {
		Vector3 position = obj.transform.position;
		position.z = z;
		obj.transform.position = position;
	}
	public void Update() {
		if(GameLoop.gameState == "GAMEPAUSED") {
			switch(GameLoop.inGameMenuState) {
				case "MAIN":
					// Each case acts only while its own panel is still at z 30, so positions are
					// written once per state change, not every frame.
					if(igmb.transform.position.z == 30) {
						SetZ(igmb, 0);
						SetZ(igmo, 30);
						SetZ(igmq, 30);
						SetZ(succ, 30);
						SetZ(llev, 30);
						SetZ(fail, 30);
					}
					break;
				case "OPTIONS":
					if(igmo.transform.position.z == 30) {
						SetZ(igmb, 30);
						SetZ(igmo, 0);
						SetZ(igmq, 30);
						SetZ(succ, 30);
						SetZ(llev, 30);
						SetZ(fail, 30);
					}
					break;
				case "QUIT":
					if(igmq.transform.position.z == 30) {
						SetZ(igmb, 30);
						SetZ(igmo, 30);
						SetZ(igmq, 0);
						SetZ(succ, 30);
						SetZ(llev, 30);
						SetZ(fail, 30);
					}
					break;
				case "SUCCESS":
					if(succ.transform.position.z == 30) {
						SetZ(igmb, 30);
						SetZ(igmo, 30);
						SetZ(igmq, 30);
						SetZ(succ, 0);
						SetZ(llev, 30);
						SetZ(fail, 30);
					}
					break;
				case "FAILED":
					if(fail.transform.position.z == 30) {
						SetZ(igmb, 30);
						SetZ(igmo, 30);
						SetZ(igmq, 30);
						SetZ(succ, 30);
						SetZ(llev, 30);
						SetZ(fail, 0);
					}
					break;
				case "LASTLEVELDONE":
					// In this case the guard tests succ, llev is shown, and fail is left where it
					// is.
					if(succ.transform.position.z == 30) {
						SetZ(igmb, 30);
						SetZ(igmo, 30);
						SetZ(igmq, 30);
						SetZ(succ, 30);
						SetZ(llev, 0);
					}
					break;
			}
		}
		if(GameLoop.gameState == "GAMEPLAY") {
			if(igmb.transform.position.z == 0) SetZ(igmb, 30);
			if(igmo.transform.position.z == 0) SetZ(igmo, 30);
			if(igmq.transform.position.z == 0) SetZ(igmq, 30);
			if(succ.transform.position.z == 0) SetZ(succ, 30);
			if(llev.transform.position.z == 0) SetZ(llev, 30);
			if(fail.transform.position.z == 0) SetZ(fail, 30);
		}
	}
    public void OnMouseDown()
    {
		if(GameLoop.gameState=="GAMEPLAY") {
			GameLoop.gameState = "GAMEPAUSED";
			// While paused, slotPrevTime holds the seconds since the last spawn instead of a
			// timestamp: at time 50 with the last spawn at 47, it becomes 3.
			Slot.slotPrevTime = (int)(Time.timeSinceLevelLoad - Slot.slotPrevTime);
			PPY.ShowRecommendMyApp("Do you like Fairy Mahjong 3D?\nInvite friends to try it too.");
		}
	}
}
