using UnityEngine;
using UnityEngine.UI;

public class HHFtimer : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Counting stops at zero, but the last frame can leave the value slightly negative.
		if(pubvar.timeRemaining > 0f) 
		{
			pubvar.timeRemaining -= Time.deltaTime;
		}
	}

	public bool TestXOver() //是否測驗已經結束
	{
		if(pubvar.timeRemaining <= 0f) 
		{
			return true;
		}
		return false;
	}
	
	/// <summary>
	/// Both parts are truncated, so 125.7 gives "02:05"; minutes can exceed two digits.
	/// </summary>
	public string timeStr(float timenum) //將秒數換算成x:y字串
	{
		int minutes = (int) (timenum / 60f);
		int seconds = (int) (timenum % 60f);
		return minutes.ToString("00") + ":" + seconds.ToString("00");
	}
}
