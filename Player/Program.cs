// The host example: does the engine's part for the game and no more. It sets up the engine stand-in, creates the camera
// and the GameObject carrying GameMain, runs frames, and reads commands from standard input, one a line:
//   click <Screen> <Handler> [<Control>]  calls the handler the screen's button would call (passing that control field,
//                                          else the control wired to the handler, else null)
//   click <Screen> <Control>              clicks the named control field (also a row's of a list, array or scroll
//                                          list field: list[0].button)
//   type <Screen> <Field> <text>          sets a text field
//   wait <seconds>                        runs frames for that long
//   rows <Screen> <ListField> <count>     gives a screen's list or array field that many blank rows, as its prefab would
//                                          hold (also before the screen first shows; also a list of an object the
//                                          screen holds: contents.list; or an object's named children: a pool's row
//                                          prefab pool.itemPrefab.Icon gets Icon0, Icon1...; a count of 0 gives the
//                                          one child Icon itself; a row: list[0].glow.Disk)
//   console <line>                        types a line into the in-game console and prints what its output gained since
//                                          the last console command
//   show                                  prints each shown screen with the texts of its controls and of its rows (of
//                                          lists, arrays and scroll lists)
//   quit
// Blank lines and lines starting with '#' are skipped. The run-time data (persistentDataPath) goes to the folder named
// by PLAYER_DATA, else ./PlayerData; the resources are read from the folder named by PLAYER_RESOURCES, else the
// Assets/Resources above the program.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Xml.Linq;
using UnityEngine;
using Object = UnityEngine.Object;

static class Program
{
	const float FrameTime = 1f / 30f;
	const int FramesAfterCommand = 5;
	const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
	static int consoleSeen;

	static void Main()
	{
		string resources = Environment.GetEnvironmentVariable("PLAYER_RESOURCES") ?? FindUp(AppContext.BaseDirectory, Path.Combine("Assets", "Resources"));
		if (resources != null)
			Resources.RootFolder = resources;
		Application.persistentDataPath = Path.GetFullPath(Environment.GetEnvironmentVariable("PLAYER_DATA") ?? "PlayerData");
		// Where the code declares the base control, the prefabs hold a button.
		Engine.PlaceholderTypes[typeof(AutoSpriteControlBase)] = typeof(UIButton);
		// The reward draw's card clips (a blank card object is named cdObj) hold the events their AnimCurve passes on.
		ClipEvents("Card_Flip", "FlipMid", "FlipOver");
		ClipEvents("cdObj_In", "ShuffleInOver");
		ClipEvents("cdObj_Out", "ShuffleOutOver");
		// The main menu template's prefab holds a text for each key its code reads, with the text Text.xml gives that key
		// (its UIMainMenuTemplate block).
		Engine.PlaceholderContents[typeof(UIMainMenuTemplate)] = c => TemplateTexts((UIMainMenuTemplate)c);
		// The home scene's mail cat holds its walk markers on the floor and its walk, idle and message-idle clips.
		Engine.PlaceholderContents[typeof(MailCat)] = c =>
		{
			MailCat cat = (MailCat)c;
			cat.walkMarker = new[] { cat.homeFloor.transform.Find("WalkMarker0").gameObject, cat.homeFloor.transform.Find("WalkMarker1").gameObject };
			cat.walkAni = new AnimationClip { name = "Walk" };
			cat.idleAni = new AnimationClip { name = "Idle" };
			cat.messageIdleAni = new AnimationClip { name = "MessageIdle" };
		};

		// The scene's part: a main camera, kept across levels as each level would have one.
		GameObject cam = new GameObject("Main Camera", typeof(Camera));
		cam.tag = "MainCamera";
		Object.DontDestroyOnLoad(cam);

		GameObject main = new GameObject("GameMain");
		main.AddComponent<GameMain>();
		RunFrames(FramesAfterCommand);

		string line;
		while ((line = Console.ReadLine()) != null)
		{
			string[] words = line.Trim().Split(' ', 4, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0 || words[0].StartsWith("#"))
				continue;
			if (words[0] == "quit")
				break;
			try
			{
				Execute(words);
				RunFrames(FramesAfterCommand);
			}
			catch (Exception e)
			{
				Console.WriteLine("Error: " + (e is TargetInvocationException && e.InnerException != null ? e.InnerException : e));
			}
		}

		// GameMain's OnDestroy lets the business layer write its data back.
		Object.DestroyImmediate(main);
	}

	static void Execute(string[] words)
	{
		UIModule screen;
		switch (words[0])
		{
			case "click":
				if (words.Length >= 3 && (screen = FindShown(words[1])) != null)
					Click(screen, words[2], words.Length > 3 ? words[3] : null);
				break;
			case "type":
				if (words.Length >= 3 && (screen = FindShown(words[1])) != null)
				{
					UITextField field = GetField(screen, words[2]) as UITextField;
					if (field == null)
						Console.WriteLine(words[1] + " has no text field " + words[2]);
					else
						field.Text = words.Length > 3 ? words[3] : string.Empty;
				}
				break;
			case "wait":
				RunFrames((int)Math.Ceiling(float.Parse(words[1], System.Globalization.CultureInfo.InvariantCulture) / FrameTime));
				break;
			case "show":
				Show();
				break;
			case "rows":
				if (words.Length >= 4)
					foreach (UIModuleData d in GameDefines.GetAllUIModuleDatas())
						if (d.type.Name == words[1])
						{
							// The screen's prefab gets them, so a screen not loaded yet has them when it initializes; a loaded one too.
							GameObject prefab = (GameObject)Resources.Load(PathUtility.UnifyPath(GameDefines.uiPath + "/" + d.prefabPath + "/" + d.prefabName));
							AddRows(prefab.GetComponent(d.type), words[2], int.Parse(words[3]));
							SysUIEnv uiEnv = GameMain.Inst.GetSysModule<SysUIEnv>();
							if (uiEnv.IsUIModuleLoaded(d.type))
								AddRows(uiEnv.GetUIModule(d.type), words[2], int.Parse(words[3]));
						}
				break;
			case "console":
				// The in-game console's window: a typed line, and what the output gained since the
				// last one (the logged lines too, while ListenLogOutput is on).
				DebugConsole.Execute(string.Join(" ", words, 1, words.Length - 1));
				for (; consoleSeen < DebugConsole.Output.Count; consoleSeen++)
					Console.WriteLine(DebugConsole.Output[consoleSeen]);
				break;
			default:
				Console.WriteLine("Unknown command: " + words[0]);
				break;
		}
	}

	static void ClipEvents(string clip, params string[] events)
	{
		Animation.BlankClipEvents[clip] = Array.ConvertAll(events, e => new AnimationEvent { functionName = "AnimEvent", stringParameter = e });
	}

	static void TemplateTexts(UIMainMenuTemplate template)
	{
		XElement strings = XElement.Parse(((TextAsset)Resources.Load("text/configs/Text", typeof(TextAsset))).text);
		template.textTemplate.texts = strings.Elements("Block").First(b => (string)b.Attribute("name") == "UIMainMenuTemplate").Elements("String")
			.Select(e =>
			{
				SpriteText text = template.transform.Find((string)e.Attribute("name")).gameObject.AddComponent<SpriteText>();
				text.localizingKey = (string)e.Attribute("name");
				text.Text = e.Value;
				return text;
			}).ToArray();
	}

	static void RunFrames(int count)
	{
		// Frames run in real time, as the engine's do, so the servers' replies arrive within a wait.
		for (int i = 0; i < count; i++)
		{
			Engine.Step(FrameTime);
			Thread.Sleep((int)(FrameTime * 1000));
		}
	}

	static string FindUp(string dir, string sub)
	{
		for (DirectoryInfo d = new DirectoryInfo(dir); d != null; d = d.Parent)
			if (Directory.Exists(Path.Combine(d.FullName, sub)))
				return Path.Combine(d.FullName, sub);
		return null;
	}

	// The registered screen of that type name, if it is loaded and shown.
	static UIModule FindShown(string name)
	{
		SysUIEnv uiEnv = GameMain.Inst.GetSysModule<SysUIEnv>();
		foreach (UIModuleData d in GameDefines.GetAllUIModuleDatas())
			if (d.type.Name == name && uiEnv.IsUIModuleLoaded(d.type) && uiEnv.GetUIModule(d.type).IsShown)
				return uiEnv.GetUIModule(d.type);
		Console.WriteLine(name + " is not shown");
		return null;
	}

	// Blank rows added to a list or array field, as a prefab holds them: enum values in their order, other rows made by
	// the engine stand-in on a blank holder under the screen.
	static void AddRows(Component screen, string name, int count)
	{
		// A list of an object the screen holds (contents.list) is that object's field.
		int dot = name.LastIndexOf('.');
		object owner = dot > 0 ? GetField(screen, name.Substring(0, dot)) : screen;
		// Of an object (a pool's row prefab: pool.itemPrefab.Icon), the named children Icon0, Icon1... that its code looks up.
		if (owner is GameObject)
		{
			if (count == 0)
				((GameObject)owner).transform.Find(name.Substring(dot + 1));
			for (int i = 0; i < count; i++)
				((GameObject)owner).transform.Find(name.Substring(dot + 1) + i);
			return;
		}
		FieldInfo f = null;
		for (Type t = owner.GetType(); t != null && f == null; t = t.BaseType)
			f = t.GetField(name.Substring(dot + 1), Members);
		System.Collections.IList list = (System.Collections.IList)f.GetValue(owner);
		Type type = f.FieldType.IsArray ? f.FieldType.GetElementType() : f.FieldType.GetGenericArguments()[0];
		System.Collections.ArrayList rows = new System.Collections.ArrayList(list);
		for (int i = 0; i < count; i++)
			if (type.IsEnum)
				rows.Add(Enum.GetValues(type).GetValue(rows.Count % Enum.GetValues(type).Length));
			else
			{
				Type row = typeof(Row<>).MakeGenericType(type);
				Component holder = screen.transform.Find(name + rows.Count).gameObject.AddComponent(row);
				rows.Add(row.GetField("row").GetValue(holder));
			}
		if (f.FieldType.IsArray)
			f.SetValue(owner, rows.ToArray(type));
		else
			for (int i = list.Count; i < rows.Count; i++)
				list.Add(rows[i]);
	}

	static void Show()
	{
		SysUIEnv uiEnv = GameMain.Inst.GetSysModule<SysUIEnv>();
		foreach (UIModuleData d in GameDefines.GetAllUIModuleDatas())
		{
			if (!uiEnv.IsUIModuleLoaded(d.type) || !uiEnv.GetUIModule(d.type).IsShown)
				continue;
			UIModule screen = uiEnv.GetUIModule(d.type);
			Console.WriteLine("[" + d.type.Name + "]");
			for (Type t = screen.GetType(); t != typeof(UIModule); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(Members))
				{
					object v = f.GetValue(screen);
					if (v is System.Collections.IList)
					{
						System.Collections.IList rows = (System.Collections.IList)v;
						for (int i = 0; i < rows.Count; i++)
							PrintRow(f.Name + "[" + i + "]", rows[i]);
					}
					else if (v is UIScrollList && (UIScrollList)v != null)
						for (int i = 0; i < ((UIScrollList)v).Count; i++)
							PrintRow(f.Name + "[" + i + "]", ((UIScrollList)v).GetItem(i));
					else
						PrintText(f.Name, v);
				}
		}
	}

	// A row: a control, a list item without a script (the controls under it, by name), a component (the controls of each
	// script on its object) or a plain object (its controls).
	static void PrintRow(string name, object row)
	{
		if (row is SpriteText || row is AutoSpriteControlBase)
			PrintText(name, row);
		else if (row is UIListItemContainer && ((Component)row).GetComponents<MonoBehaviour>().Length == 1)
		{
			foreach (MonoBehaviour c in ((Component)row).GetComponentsInChildren<MonoBehaviour>())
				if (c != row)
					PrintText(name + "." + c.name, c);
		}
		else if (row is Component && (Component)row != null)
		{
			foreach (MonoBehaviour b in ((Component)row).GetComponents<MonoBehaviour>())
				if (b is AutoSpriteControlBase)
					PrintText(name, b);
				else
					PrintFields(name, b);
		}
		else if (row != null && !(row is Object))
			PrintFields(name, row);
	}

	static void PrintFields(string name, object row)
	{
		for (Type t = row.GetType(); t != typeof(MonoBehaviour) && t != typeof(object); t = t.BaseType)
			foreach (FieldInfo rf in t.GetFields(Members))
				PrintText(name + "." + rf.Name, rf.GetValue(row));
	}

	static void PrintText(string name, object v)
	{
		if (v is SpriteText && (SpriteText)v != null)
			Console.WriteLine("  " + name + " = " + ((SpriteText)v).Text);
		else if (v is AutoSpriteControlBase && (AutoSpriteControlBase)v != null)
			Console.WriteLine("  " + name + " = " + ((AutoSpriteControlBase)v).Text);
		// An object field that holds a control, e.g. a price border's button.
		else if (v is GameObject && (GameObject)v != null && ((GameObject)v).GetComponents<AutoSpriteControlBase>().Length > 0)
			PrintText(name, ((GameObject)v).GetComponents<AutoSpriteControlBase>()[0]);
	}

	static void Click(UIModule screen, string name, string controlName)
	{
		AutoSpriteControlBase control = GetField(screen, controlName ?? name) as AutoSpriteControlBase;
		if (controlName == null && control != null)
		{
			control.SimulateClick();
			return;
		}

		MethodInfo handler = null;
		for (Type t = screen.GetType(); t != null && handler == null; t = t.BaseType)
			foreach (MethodInfo m in t.GetMethods(Members))
				if (m.Name == name && m.GetParameters().Length <= 1)
				{
					handler = m;
					break;
				}
		if (handler == null)
		{
			Console.WriteLine(screen.GetType().Name + " has no control or handler " + name);
			return;
		}

		// Without a named control, the one whose button calls this handler.
		if (control == null)
			for (Type t = screen.GetType(); t != typeof(UIModule) && control == null; t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(Members))
				{
					AutoSpriteControlBase c = f.GetValue(screen) as AutoSpriteControlBase;
					if (c != null && c.scriptWithMethodToInvoke == screen && c.methodToInvoke == name)
					{
						control = c;
						break;
					}
				}

		ParameterInfo[] ps = handler.GetParameters();
		object arg = ps.Length == 1 && control != null && ps[0].ParameterType.IsInstanceOfType(control) ? control : null;
		handler.Invoke(screen, ps.Length == 0 ? null : new object[] { arg });
	}

	// A field, a row of a list field (list[0]) or a field of either (list[0].button).
	static object GetField(object target, string name)
	{
		if (target == null || name == null)
			return null;
		int dot = name.IndexOf('.');
		if (dot > 0)
			return GetField(GetField(target, name.Substring(0, dot)), name.Substring(dot + 1));
		int br = name.IndexOf('[');
		if (br > 0)
		{
			object list = GetField(target, name.Substring(0, br));
			int i = int.Parse(name.Substring(br + 1, name.Length - br - 2));
			return list is UIScrollList ? ((UIScrollList)list).GetItem(i) : ((System.Collections.IList)list)[i];
		}
		// A row of a scroll list: a field of the script on its object that has one.
		foreach (object o in target is Component ? ((Component)target).GetComponents<MonoBehaviour>() : new[] { target })
			for (Type t = o.GetType(); t != null; t = t.BaseType)
			{
				FieldInfo f = t.GetField(name, Members);
				if (f != null)
					return f.GetValue(o);
			}
		return null;
	}
}

// Holds one blank row of a list field; the engine stand-in fills its serialized field as a prefab's row would be.
public class Row<T> : MonoBehaviour
{
	public T row;
}
