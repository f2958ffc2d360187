// Stands in for the Unity engine: the immediate-mode GUI. Nothing is rendered; what is drawn is listed
// in Host.drawn, and a button answers a tap given by the host.
namespace UnityEngine
{
	public static class GUI
	{
		public delegate void WindowFunction(int id);

		public static GUISkin skin;

		// Inside a window, rects are relative to the window's corner.
		private static float left;
		private static float top;

		public static void DrawTexture(Rect position, Texture image)
		{
			Draw("DrawTexture", image ? image.name : null, position);
		}

		// The first button that a tap falls in takes it, as Unity's GUI does.
		public static bool Button(Rect position, Texture image, string style)
		{
			Rect r = Draw("Button", image ? image.name : null, position);
			if (Host.tap == null)
			{
				return false;
			}
			float x = Host.tap.Value.x, y = Host.tap.Value.y;
			if (x < r.x || y < r.y || x >= r.x + r.width || y >= r.y + r.height)
			{
				return false;
			}
			Host.tap = null;
			return true;
		}

		public static void Label(Rect position, string text, GUIStyle style)
		{
			Draw("Label", text, position);
		}

		public static Rect Window(int id, Rect clientRect, WindowFunction func, string text)
		{
			Rect r = Draw("Window", text, clientRect);
			left = r.x;
			top = r.y;
			func(id);
			left = top = 0f;
			return clientRect;
		}

		private static Rect Draw(string kind, string name, Rect position)
		{
			Rect r = new Rect(position.x + left, position.y + top, position.width, position.height);
			Host.drawn.Add(new Host.Drawn { kind = kind, name = name, rect = r });
			return r;
		}
	}

	public class GUISkin : Object
	{
		public GUIStyle[] customStyles;
	}

	public class GUIStyle
	{
	}
}
