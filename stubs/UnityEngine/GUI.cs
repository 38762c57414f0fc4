// Stand-in of Unity's immediate-mode GUI and input (GUI, GUIStyle, GUISkin, Event, Input): nothing is painted, each draw is recorded in Host.Drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum ScaleMode { StretchToFill, ScaleAndCrop, ScaleToFit }
	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }

	public class GUIStyleState { public Color textColor { get; set; } = Color.black; }

	public class GUIStyle
	{
		public static GUIStyle none { get; } = new GUIStyle();
		public TextAnchor alignment { get; set; }
		public int fontSize { get; set; }
		public bool wordWrap { get; set; }
		public GUIStyleState normal { get; set; } = new GUIStyleState();
	}

	public class GUISkin : Object
	{
		public GUIStyle label { get; set; } = new GUIStyle();
		public GUIStyle textField { get; set; } = new GUIStyle();
	}

	public static class GUI
	{
		static readonly GUISkin defaultSkin = new GUISkin { name = "DefaultSkin" };
		static GUISkin current;
		internal static readonly Stack<Vector2> offsets = new Stack<Vector2>();
		internal static int fieldNo;
		internal static bool fieldHit, prevFieldHit;

		public static Color color { get; set; } = Color.white;
		public static Matrix4x4 matrix { get; set; } = Matrix4x4.identity;
		/// <summary>As in Unity, setting null gives back the default skin.</summary>
		public static GUISkin skin { get => current ?? defaultSkin; set => current = value; }

		internal static Vector2 Offset => offsets.Count > 0 ? offsets.Peek() : Vector2.zero;

		/// <summary>The rect on screen: moved by the open groups and scroll views, then through GUI.matrix.</summary>
		internal static Rect ToScreen(Rect r)
		{
			Vector2 o = Offset;
			float x0 = float.MaxValue, y0 = float.MaxValue, x1 = float.MinValue, y1 = float.MinValue;
			foreach (var (cx, cy) in new[] { (r.xMin, r.yMin), (r.xMax, r.yMin), (r.xMin, r.yMax), (r.xMax, r.yMax) })
			{
				Vector3 p = matrix.MultiplyPoint(new Vector3(cx + o.x, cy + o.y, 0));
				x0 = Math.Min(x0, p.x); y0 = Math.Min(y0, p.y); x1 = Math.Max(x1, p.x); y1 = Math.Max(y1, p.y);
			}
			return new Rect(x0, y0, x1 - x0, y1 - y0);
		}

		static Rect Record(string kind, Rect position, string text)
		{
			Rect r = ToScreen(position);
			Host.Drawn.Add(new DrawnItem { Kind = kind, Rect = r, Text = text });
			return r;
		}

		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode = ScaleMode.StretchToFill, bool alphaBlend = true, float imageAspect = 0)
			=> Record("texture", position, image?.name);

		public static void Label(Rect position, string text) => Record("label", position, text);

		/// <summary>Returns text, or the Player's typed text when this is the focused field: the one holding the last press, else the frame's first field.</summary>
		public static string TextField(Rect position, string text, int maxLength)
		{
			Rect r = Record("field", position, text);
			bool hit = r.Contains(Host.downPos);
			bool focused = hit || (!prevFieldHit && fieldNo == 0);
			fieldHit |= hit;
			fieldNo++;
			if (Host.typed is null || !focused) return text;
			string s = Host.typed.Length > maxLength && maxLength > 0 ? Host.typed.Substring(0, maxLength) : Host.typed;
			Host.typed = null;
			Host.Drawn[Host.Drawn.Count - 1].Text = s;
			return s;
		}

		public static void BeginGroup(Rect position) => offsets.Push(Offset + new Vector2(position.x, position.y));
		public static void EndGroup() { if (offsets.Count > 0) offsets.Pop(); }

		/// <summary>The content is offset by position.xy minus scrollPosition; the scroll position comes back kept within the content, as in Unity.</summary>
		public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect)
		{
			scrollPosition = new Vector2(Math.Clamp(scrollPosition.x, 0, Math.Max(0, viewRect.width - position.width)), Math.Clamp(scrollPosition.y, 0, Math.Max(0, viewRect.height - position.height)));
			offsets.Push(Offset + new Vector2(position.x, position.y) - scrollPosition);
			return scrollPosition;
		}
		public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect, bool alwaysShowHorizontal, bool alwaysShowVertical)
			=> BeginScrollView(position, scrollPosition, viewRect);
		public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect, GUIStyle horizontalScrollbar, GUIStyle verticalScrollbar)
			=> BeginScrollView(position, scrollPosition, viewRect);
		public static void EndScrollView() => EndGroup();
	}

	public static class GUIUtility
	{
		/// <summary>Composes GUI.matrix with a rotation by angle degrees about the pivot (taken within the open groups).</summary>
		public static void RotateAroundPivot(float angle, Vector2 pivotPoint)
		{
			Vector3 p = pivotPoint + GUI.Offset;
			GUI.matrix = Matrix4x4.TRS(p, Quaternion.Euler(0, 0, angle), Vector3.one)
				* Matrix4x4.TRS(-p, Quaternion.identity, Vector3.one) * GUI.matrix;
		}
	}

	/// <summary>The single current GUI event; its mouse position (GUI coordinates, top-left origin) is fed by the Player.</summary>
	public class Event
	{
		public static Event current { get; } = new Event();
		public Vector2 mousePosition { get; set; }
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public TouchPhase phase { get; set; }
		public Vector2 deltaPosition { get; set; }
	}

	public static class Input
	{
		internal static bool held, up;
		internal static Touch touch;
		public static bool multiTouchEnabled { get; set; } = true;
		public static bool GetMouseButton(int button) => button == 0 && held;
		public static bool GetMouseButtonUp(int button) => button == 0 && up;
		/// <summary>The press is one touch, as on a phone (Began, Moved or Stationary while held, Ended on the release frame; Unity's screen coordinates, y up), else none.</summary>
		public static Touch[] touches => held || up ? new[] { touch } : Array.Empty<Touch>();
		public static void ResetInputAxes() { held = false; up = false; }
	}
}
