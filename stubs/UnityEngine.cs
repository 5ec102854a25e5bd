// Stand-in for the Unity engine, which can't run here: only the members that src/ calls. It draws
// nothing. Each GUI control drawn in a frame is added as one line of text to GUI.Drawn, and the
// control whose number (from 1) in that list equals GUI.Click answers as clicked. WWW really posts.
using System.Collections.Generic;
using System.Net.Http;

namespace UnityEngine {
	public class MonoBehaviour {
	}

	public struct Vector2 {
		public float x, y;
		public Vector2(float x, float y){
			this.x = x;
			this.y = y;
		}
	}

	public struct Rect {
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height){
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public struct Color {
		public float r, g, b, a;
		public Color(float r, float g, float b, float a){
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
		public static Color gray { get { return new Color(0.5f, 0.5f, 0.5f, 1f); } }
		public static Color red { get { return new Color(1f, 0f, 0f, 1f); } }
	}

	public struct Color32 {
		public byte r, g, b, a;
		public Color32(byte r, byte g, byte b, byte a){
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
		public static implicit operator Color(Color32 c){
			return new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
		}
	}

	public enum TextAnchor { UpperLeft, MiddleLeft, MiddleCenter, LowerLeft }

	public enum RuntimePlatform { OSXPlayer, IPhonePlayer, Android, LinuxPlayer }

	public class Texture2D {
		private Color[] pixels;
		public Texture2D(int width, int height){
			pixels = new Color[width * height];
		}
		public void SetPixels(Color[] colors){
			pixels = (Color[])colors.Clone();
		}
		public Color[] GetPixels(){
			return (Color[])pixels.Clone();
		}
		/// <summary>
		/// Does nothing in this stub; Unity's Apply sends the set pixels to the GPU.
		/// </summary>
		public void Apply(){
		}
	}

	public class GUIStyleState {
		public Color textColor;
	}

	public class GUIStyle {
		public GUIStyleState normal = new GUIStyleState();
		public TextAnchor alignment;
		public int fontSize;
		public bool wordWrap;
		public bool richText;
	}

	public class GUISkin {
		public GUIStyle button = new GUIStyle();
		public GUIStyle[] customStyles = new GUIStyle[0];
	}

	public class GUIContent {
		public string text;
		public Texture2D image;
		public GUIContent(string text, Texture2D image){
			this.text = text;
			this.image = image;
		}
	}

	public static class GUI {
		public delegate void WindowFunction(int id);
		public static GUISkin skin = new GUISkin();
		public static List<string> Drawn = new List<string>();
		public static int Click;

		private static bool Draw(string line){
			Drawn.Add(line);
			return Drawn.Count == Click;
		}
		public static void Label(Rect position, string text, GUIStyle style){
			Draw(text);
		}
		/// <summary>
		/// Draws nothing and adds no line to Drawn, so a texture takes no click number, unlike
		/// every other control here.
		/// </summary>
		public static void DrawTexture(Rect position, Texture2D image){
		}
		public static bool Button(Rect position, string text){
			return Draw("[" + text + "]");
		}
		public static bool Button(Rect position, string text, GUIStyle style){
			return Button(position, text);
		}
		public static bool Button(Rect position, GUIContent content){
			return Button(position, content.text);
		}
		public static bool Toggle(Rect position, bool value, string text, GUIStyle style){
			bool on = (Drawn.Count + 1 == Click) != value;
			Draw((on ? "[x] " : "[ ] ") + text);
			return on;
		}
		public static Rect Window(int id, Rect clientRect, WindowFunction func, string text){
			func(id);
			return clientRect;
		}
	}

	public static class GUIUtility {
		/// <summary>
		/// Empty in this stub; Unity changes GUI.matrix so that later controls are scaled.
		/// </summary>
		public static void ScaleAroundPivot(Vector2 scale, Vector2 pivotPoint){
		}
	}

	public static class Screen {
		public static int width = 1024;
		public static int height = 768;
	}

	public static class Time {
		public static float deltaTime;
	}

	public static class Random {
		private static readonly System.Random random = new System.Random();
		public static int Range(int min, int max){
			return random.Next(min, max);
		}
	}

	public static class Application {
		public static string loadedLevelName;
		public static bool quitCancelled;
		public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
		public static string dataPath { get { return System.IO.Path.Combine(System.AppContext.BaseDirectory, "Data"); } }
		public static string persistentDataPath {
			get { return System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), "pubvar"); }
		}
		/// <summary>
		/// Only records the name; Unity loads the scene.
		/// </summary>
		public static void LoadLevel(string name){
			loadedLevelName = name;
		}
		public static void CancelQuit(){
			quitCancelled = true;
		}
	}

	public class WWWForm {
		public readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
		public void AddField(string fieldName, string value){
			fields.Add(new KeyValuePair<string, string>(fieldName, value));
		}
		public void AddField(string fieldName, int i){
			AddField(fieldName, i.ToString());
		}
	}

	public class WWW : System.IDisposable {
		private static readonly HttpClient client = new HttpClient();
		public string error;
		/// <summary>
		/// Posts and waits for the answer inside the constructor, unlike Unity's WWW, which
		/// completes asynchronously.
		/// </summary>
		public WWW(string url, WWWForm form){
			try {
				HttpResponseMessage answer = client.PostAsync(url, new FormUrlEncodedContent(form.fields)).GetAwaiter().GetResult();
				if(!answer.IsSuccessStatusCode){
					error = (int)answer.StatusCode + " " + answer.ReasonPhrase;
				}
			} catch(System.Exception e){
				error = e.Message;
			}
		}
		public void Dispose(){
		}
	}
}

namespace UnityEngine.UI {
}
