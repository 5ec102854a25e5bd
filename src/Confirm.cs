/*
 * Shows a confirmation page listing the email, pubvar.atxt3, the full name and the test title. The
 * proceed button, which loads selecttestScene, is offered only once the checkbox is ticked, and
 * the other button returns to MainScene.
 */
using UnityEngine;

public class Confirm : MonoBehaviour 
{
	public GUISkin testGUIskin;	
	public Texture2D specIcon;
	public Texture2D p2Texture;
	private bool mychkbox;
	private pubvar myPubvar = new pubvar();
	private GUIStyle guiStyle = new GUIStyle(); //create a new variable
	private GUIStyle guiSty2 = new GUIStyle(); //create a new variable
	private GUIStyle guiSty3 = new GUIStyle(); //create a new variable
	// Use this for initialization
	void Start () 
	{
		pubvar.myScreenW = Screen.width;
		myPubvar.AdjScale();
		// This is reset on every scene start, so the box always begins unticked.
		mychkbox = false;
	}

	void OnApplicationQuit()
	{
		Application.CancelQuit();
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
	
	void Awake()
	{
	}
	
	void OnGUI()
	{
		GUIUtility.ScaleAroundPivot(pubvar.scale, pubvar.pivotPoint); 
		GUI.skin = testGUIskin;
		GUI.DrawTexture(new Rect(0, 0, pubvar.baseW, pubvar.baseH), p2Texture);
		GUI.DrawTexture(new Rect(910, 70, 60, 60), specIcon);
		
		
		guiStyle.alignment = TextAnchor.MiddleCenter;
		guiStyle.fontSize = 24;
		guiStyle.wordWrap = false;
		guiStyle.normal.textColor = pubvar.myBlue;
		GUI.Label(new Rect(250,55,600,40), pubvar.myTitle + pubvar.StrTable[57], guiStyle);

		// guiStyle is set back to centred 24-point at the top of each OnGUI, so these changes
		// reach only the detail rows below.
		guiStyle.alignment = TextAnchor.MiddleLeft;
		guiStyle.fontSize = 30;
		GUI.Label(new Rect(440,105,550,40),pubvar.StrTable[173],guiStyle);
		GUI.Label(new Rect(40,200,550,40),"1:" + pubvar.StrTable[74] + pubvar.stringOfEmail, guiStyle);
		GUI.Label(new Rect(40,260,550,40),"2:" + pubvar.StrTable[5] + pubvar.atxt3, guiStyle);
		GUI.Label(new Rect(40,320,550,40),"3:" + pubvar.StrTable[175] + pubvar.FullName(0), guiStyle);

		guiSty2.fontSize = 18;
		guiSty2.normal.textColor = Color.red;
		GUI.Label(new Rect(40,365,550,40),pubvar.StrTable[177], guiSty2);

		GUI.Label(new Rect(40,410,550,80),"4:"+pubvar.StrTable[176] + pubvar.myTitle, guiStyle);

		guiSty3 = GUI.skin.button;
		guiSty3.fontSize = 32;
		// Toggle returns the new state, which must be stored back or the box would never stay
		// ticked. The skin also needs at least one custom style for index 0.
		mychkbox = GUI.Toggle(new Rect(40,520,40,40), mychkbox, pubvar.StrTable[174],testGUIskin.customStyles[0]);

		if(mychkbox)
		{
			// This button is drawn only while the box is ticked, so it cannot be clicked before
			// then.
			if(GUI.Button(new Rect(208,625,200,50),pubvar.StrTable[32],guiSty3))
			{
				Application.LoadLevel("selecttestScene");
			}
		}
		if(GUI.Button(new Rect(616,625,200,50),pubvar.StrTable[0],guiSty3))
		{
			Application.LoadLevel("MainScene");
		}
		pubvar.LowTitle2(guiStyle);
	}
}
