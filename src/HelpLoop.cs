/*
 * Fills the help and continue text meshes with strings in the language saved in preferences.
 */
using UnityEngine;

[System.Serializable]
public class HelpLoop : MonoBehaviour {
	public TextMesh helpGUI;
	public TextMesh helpContinueGUI;
	public static string[] localizedText;
	public static int language;
	
    public void Start()
    {
		language = PlayerPrefs.GetInt("Language");
		// Entries are grouped by message and then by language, so message index plus language
		// picks one: language 0 gives entries 0 and 2, language 1 gives 1 and 3.
		localizedText = new string[] {
		"Choose three cubes from center\nand the sidelong containers which are alike.\n\nRemove all cubes before the\nsidelong containers become full.\n\nYou can turn the cubes sidelong, up and down\nwith swipe your finger.\n\nYou can zoom in/out the cubes with two fingers.\n\nClick to the watch icon for new\ncubes if you need.",
		"Valasszon ki harom ugyanolyan kockat\nkozeprol, vagy az oldalso tarolokban!\n\nTuntesse el az osszes kockat,\nmielott az oldalso tarolok megelnek!\n\nA kockakat az ujja csusztatasaval tudja oldaliranyba, illetve fel- �s le forgatni.\n\nA kockakat ket ujja csusztatasaval tudja nagyitani.\n\nAz orat tartalmazo ikonnal tud\nszukseg eseten uj kockat kerni az oldalso tarolokba.",
		"Continue",
		"Tovabb"
		};
		// Language is expected to be 0 or 1; GetInt returns 0 for a missing key, which gives
		// English.
		helpGUI.text = localizedText[0+language];
		helpContinueGUI.text = localizedText[2+language];
	}
}
