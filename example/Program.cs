// Does the Unity player's part for one screen of src/: creates the script, hands it what its scene
// would, calls Awake and Start, then draws a frame for each line read from standard input.
using System;
using System.Reflection;
using UnityEngine;

public static class Player {
	private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

	public static MonoBehaviour Open(string script, params string[] settings){
		foreach(string setting in settings){
			string[] pair = setting.Split('=', 2);
			FieldInfo field = typeof(pubvar).GetField(pair[0], BindingFlags.Static | BindingFlags.Public);
			field.SetValue(null, Parse(pair[1], field.FieldType));
		}
		MonoBehaviour screen = (MonoBehaviour)Activator.CreateInstance(typeof(pubvar).Assembly.GetType(script, true));
		foreach(FieldInfo field in screen.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public)){
			if(field.FieldType == typeof(GUISkin)){
				GUISkin skin = new GUISkin();
				skin.customStyles = new GUIStyle[] { new GUIStyle() };
				field.SetValue(screen, skin);
			}else if(field.FieldType == typeof(Texture2D)){
				field.SetValue(screen, new Texture2D(1, 1));
			}
		}
		Application.loadedLevelName = null;
		Send(screen, "Awake");
		Send(screen, "Start");
		return screen;
	}

	private static object Parse(string text, Type type){
		if(!type.IsArray){
			return Convert.ChangeType(text, type);
		}
		string[] items = text.Split(',');
		Array array = Array.CreateInstance(type.GetElementType(), items.Length);
		for(int i = 0; i < items.Length; i++){
			array.SetValue(Parse(items[i], type.GetElementType()), i);
		}
		return array;
	}

	private static void Send(MonoBehaviour screen, string message){
		MethodInfo method = screen.GetType().GetMethod(message, Members);
		if(method != null){
			method.Invoke(screen, null);
		}
	}

	// Draws one frame in which the control numbered click (from 1) is clicked; 0 clicks nothing.
	public static void Frame(MonoBehaviour screen, int click){
		GUI.Drawn.Clear();
		GUI.Click = click;
		Send(screen, "Update");
		Send(screen, "OnGUI");
		GUI.Click = 0;
	}

	// Asks the script to quit; true when it cancelled the quit.
	public static bool Quit(MonoBehaviour screen){
		Application.quitCancelled = false;
		Send(screen, "OnApplicationQuit");
		return Application.quitCancelled;
	}

	public static void Main(string[] args){
		MonoBehaviour screen = Open(args[0], args[1..]);
		int click = 0;
		while(true){
			Frame(screen, click);
			for(int i = 0; i < GUI.Drawn.Count; i++){
				Console.WriteLine((i + 1) + ": " + GUI.Drawn[i]);
			}
			if(Application.loadedLevelName != null){
				Console.WriteLine("LoadLevel: " + Application.loadedLevelName);
				return;
			}
			string line = Console.ReadLine();
			if(line == null){
				return;
			}
			if(line.Trim() == "quit"){
				if(!Quit(screen)){
					Console.WriteLine("quit");
					return;
				}
				Console.WriteLine("quit cancelled");
			}
			int.TryParse(line, out click);
		}
	}
}
