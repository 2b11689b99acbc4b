/*
 * Provides APPexit, which closes the application; the editor ignores Application.Quit.
 */
using UnityEngine;

public class applicationexit : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}

    public void APPexit()
    {
        Application.Quit();
    }
}
