using System.Collections;
using UnityEngine;

/// <summary>
/// Checks the game's server: Connected turns true once a request to url, made at start, comes back
/// without an error.
/// </summary>
public class TestConnect : MonoBehaviour
{
	public string url;

	public bool Connected;

	// Use this for initialization
	void Start ()
	{
		WWW www = new WWW(url);
		StartCoroutine(WaitForRequest(www));
	}

	IEnumerator WaitForRequest(WWW www)
	{
		yield return www;
		Connected = www.error == null;
	}

	public bool InternetConnect()
	{
		return Application.internetReachability != NetworkReachability.NotReachable;
	}
}
