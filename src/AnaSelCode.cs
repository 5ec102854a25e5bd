/*
 * Draws a menu of six analysis entries plus a back button that needs confirming in a yes/no
 * dialog. An entry opens its own scene only when pubvar.toggleTxt marks it enabled. Start fills
 * the entry captions and clears the selection and dialog flags, and OnGUI then redraws everything
 * on each GUI event in base coordinates. The selection, dialog and confirmation state live in
 * static pubvar fields.
 */
using UnityEngine;

public class AnaSelCode : MonoBehaviour 
{
	public Texture2D specIcon;
	public Texture2D p2Texture;
	public Texture2D t1Icon;
	public Texture2D t2Icon;
	public Texture2D t3Icon;
	public GUISkin testGUIskin;	

	private pubvar myPubvar = new pubvar();
	/// <summary>
	/// Seven slots, so indexes 1 to 6 match the item numbers and the toggleTxt indexes, and slot 0
	/// stays empty.
	/// </summary>
	private string[] myTxt = new string[7]{"","","","","","",""};
	private GUIStyle guiStyle = new GUIStyle(); //create a new variable
	private GUIStyle guiStyle2 = new GUIStyle(); //create a new variable

	// Use this for initialization
	void Start () 
	{
		pubvar.myScreenW = Screen.width;
		myPubvar.AdjScale();
		pubvar.anaSelectItem = 0;
		pubvar.MyYNdiag = false;
		// Enabled entries show their test title, and disabled ones show the shared StrTable[169]
		// caption.
		for(int i=1;i<=6;i++)
		{
			if(pubvar.toggleTxt[i])
				myTxt[i] = pubvar.testTitles[i];
			else
				myTxt[i] = pubvar.StrTable[169];
		}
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
		// This has to come first so that every rectangle below is given in base units and scaled
		// as a group.
		GUIUtility.ScaleAroundPivot(pubvar.scale, pubvar.pivotPoint); 
		GUI.skin = testGUIskin;
		GUI.DrawTexture(new Rect(0, 0, pubvar.baseW, pubvar.baseH), p2Texture);
		GUI.DrawTexture(new Rect(910, 70, 60, 60), specIcon);


		guiStyle.alignment = TextAnchor.MiddleCenter;
		guiStyle.fontSize = 24;
		guiStyle.wordWrap = false;
		guiStyle.normal.textColor = pubvar.myBlue;
		GUI.Label(new Rect(250,50,600,100), pubvar.myTitle + pubvar.StrTable[57], guiStyle); 

		guiStyle.fontSize = 36;
		guiStyle.alignment = TextAnchor.MiddleCenter;
		GUI.Label(new Rect(0,155,pubvar.baseW,45),pubvar.StrTable[44],guiStyle);

		// GUIStyle is a reference type, so this aliases the skin's own button style, and the
		// 32-point left alignment also applies to the entry buttons below.
		guiStyle2 = GUI.skin.button;
		guiStyle2.fontSize = 32;
		guiStyle2.alignment = TextAnchor.MiddleLeft;
		// This is read fresh each frame, which is why the colour is put back after the last entry;
		// otherwise a gray left over from entry 6 would be taken as the normal colour on the next
		// frame.
		Color tempC = GUI.skin.button.normal.textColor;

		if(pubvar.toggleTxt[1])
			GUI.skin.button.normal.textColor = tempC;
		else
			GUI.skin.button.normal.textColor = Color.gray;
		// The entries sit at baseW/4 with a width of baseW/2, filling the middle half. They step
		// down 60 units from y=200 to 500, leaving 10 units between buttons that are 50 high. A
		// click always records the item, but only an enabled item loads its scene.
		if(GUI.Button(new Rect(pubvar.baseW/4,200,pubvar.baseW/2,50),new GUIContent(myTxt[1],t1Icon)))
		{
			pubvar.anaSelectItem = 1;
			if(pubvar.toggleTxt[1])
				Application.LoadLevel("anaT1");
		}

		if(pubvar.toggleTxt[2])
			GUI.skin.button.normal.textColor = tempC;
		else
			GUI.skin.button.normal.textColor = Color.gray;
		if(GUI.Button(new Rect(pubvar.baseW/4,260,pubvar.baseW/2,50),new GUIContent(myTxt[2],t2Icon)))
		{
			pubvar.anaSelectItem = 2;
			if(pubvar.toggleTxt[2])
				Application.LoadLevel("anaT2");
		}

		if(pubvar.toggleTxt[3])
			GUI.skin.button.normal.textColor = tempC;
		else
			GUI.skin.button.normal.textColor = Color.gray;
		if(GUI.Button(new Rect(pubvar.baseW/4,320,pubvar.baseW/2,50),new GUIContent(myTxt[3],t3Icon)))
		{
			pubvar.anaSelectItem = 3; 
			if(pubvar.toggleTxt[3])
				Application.LoadLevel("anaT3");
		}

		if(pubvar.toggleTxt[4])
			GUI.skin.button.normal.textColor = tempC;
		else
			GUI.skin.button.normal.textColor = Color.gray;
		if(GUI.Button(new Rect(pubvar.baseW/4,380,pubvar.baseW/2,50),new GUIContent(myTxt[4],t3Icon)))
		{
			pubvar.anaSelectItem = 4; 
			if(pubvar.toggleTxt[4])
				Application.LoadLevel("anaT4");
		}

		if(pubvar.toggleTxt[5])
			GUI.skin.button.normal.textColor = tempC;
		else
			GUI.skin.button.normal.textColor = Color.gray;
		if(GUI.Button(new Rect(pubvar.baseW/4,440,pubvar.baseW/2,50),new GUIContent(myTxt[5],t3Icon)))
		{
			pubvar.anaSelectItem = 5; 
			if(pubvar.toggleTxt[5])
				Application.LoadLevel("anaT5");
		}

		if(pubvar.toggleTxt[6])
			GUI.skin.button.normal.textColor = tempC;
		else
			GUI.skin.button.normal.textColor = Color.gray;
		if(GUI.Button(new Rect(pubvar.baseW/4,500,pubvar.baseW/2,50),new GUIContent(myTxt[6],t3Icon)))
		{
			pubvar.anaSelectItem = 6;
			if(pubvar.toggleTxt[6])
				Application.LoadLevel("anaT6");
		}
		
		GUI.skin.button.normal.textColor = tempC;
		guiStyle2.alignment = TextAnchor.MiddleCenter;
		if(GUI.Button(new Rect(412,625,200,50),pubvar.StrTable[0],guiStyle2))
		{
			pubvar.MyYNdiag = true;
		}
		if(pubvar.MyYNdiag)
		{
			pubvar.myMsg = pubvar.StrTable[168];
			myPubvar.myDrawYNWin();	
		}
		if(pubvar.MyYesBtn)
		{
			// The flag is cleared before loading so that it does not fire again.
			pubvar.MyYesBtn = false;
			Application.LoadLevel("selecttestScene");
		}

		pubvar.LowTitle2(guiStyle);
	}
}
