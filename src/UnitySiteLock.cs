/*
 * In the web player only, redirects the page and destroys this object when the source file name or
 * the page address differs from the expected values.
 */
using UnityEngine;

[System.Serializable]
public class UnitySiteLock : MonoBehaviour {
    public void Start()
    {
		bool doRedirect = false;
		// check to see if we need to redirect
		if(Application.platform==RuntimePlatform.OSXWebPlayer ||
			Application.platform==RuntimePlatform.WindowsWebPlayer)
		{
			if (Application.srcValue!="web.unity3d")
			{
				doRedirect = true;
			}
			// The third argument makes the address comparison ignore case.
			if (string.Compare(Application.absoluteURL,"http://www.gamestore.example/fairycubes/web.unity3d",true)!=0)
			{
				doRedirect = true;
			}
			if (doRedirect)
			{
				Application.ExternalEval("top.location.href=\"http://www.gamestore.example/fairycubes/\";");
				Destroy(this.gameObject);
			}
		}
	}
}
