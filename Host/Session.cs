/*
 * Drives one game run for the host. The constructor points the engine's scene builder, log output,
 * PlayerPrefs file and random seed at this session. Run splits a command line, acts on the scene
 * through buttons, input fields, sliders, simulated mouse and keys, or reflection, and then
 * advances frames. Engine state is static, so creating a second Session reconfigures the same
 * engine. Every line logged during a command is collected and returned at the end of Run, followed
 * by a scene line when the scene name differs from the last one reported.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
    /// <summary>
    /// Does Unity's part for one game: loads scenes from the scene table, runs frames and carries
    /// out the player's typed commands, returning what the game logged.
    /// </summary>
    public class Session
    {
        /// <summary>
        /// Filled by Engine.Output and by the commands themselves, then emptied at the end of each
        /// Run so that each call returns only its own lines.
        /// </summary>
        readonly StringBuilder output = new StringBuilder();
        /// <summary>
        /// Starts as null, so the first command that loads a scene reports that scene.
        /// </summary>
        string lastScene;

        public Session(string prefsFile, int seed = 0)
        {
            PlayerPrefs.FilePath = prefsFile;
            UnityEngine.Random.InitState(seed);
            Engine.Errors.Clear();
            Engine.BuildScene = Scenes.Build;
            // Game log lines and reported exceptions land in this buffer instead of the console,
            // which lets Run return them.
            Engine.Output = line => output.AppendLine(line);
        }

        public string Scene { get { return Engine.SceneName; } }

        /// <summary>Starts at the Title scene and runs its first frame.</summary>
        public string Start(string scene = "Title")
        {
            return Run("load " + scene);
        }

        /// <summary>Carries out one command line and returns what it printed.</summary>
        public string Run(string line)
        {
            // The line splits into at most two parts: the command word and the rest. For example,
            // "type Canvas/InputForm/InputField Bob Smith" gives "type" and
            // "Canvas/InputForm/InputField Bob Smith".
            string[] words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
            string rest = words.Length > 1 ? words[1].Trim() : "";
            try
            {
                // A blank line matches the empty case and only reports a scene change.
                switch (words.Length == 0 ? "" : words[0])
                {
                    case "": break;
                    // Each command that acts runs at least one frame afterwards, so Start, Update
                    // and coroutines react to the change before the output is returned.
                    case "call": Call(rest); Frames(1); break;
                    case "press": Press(Resolve(rest).GetComponent<Button>()); Frames(1); break;
                    case "type":
                        // The path comes first and cannot hold spaces; the text after it can, and
                        // a missing text clears the field.
                        string[] pt = rest.Split(' ', 2);
                        Resolve(pt[0]).GetComponent<InputField>().text = pt.Length > 1 ? pt[1] : "";
                        Frames(1);
                        break;
                    case "slide":
                        string[] ps = rest.Split(' ', 2);
                        // The value is parsed with the invariant culture, so "-20.5" works
                        // whatever the machine's locale.
                        Resolve(ps[0]).GetComponent<Slider>().value = float.Parse(ps[1], CultureInfo.InvariantCulture);
                        Frames(1);
                        break;
                    case "click":
                        // With no count this is one click. Each click is followed by five frames,
                        // so "click 3" runs 15 frames in all.
                        for (int i = 0; i < (rest == "" ? 1 : int.Parse(rest)); i++)
                        {
                            Input.Click();
                            Frames(5);
                        }
                        break;
                    // The key is down for one frame and up on the next, so scripts see both the
                    // press and the release.
                    case "key": Input.Press(rest); Frames(1); Input.Release(rest); Frames(1); break;
                    case "hold": Input.Press(rest); Frames(1); break;
                    case "release": Input.Release(rest); Frames(1); break;
                    case "frames": Frames(int.Parse(rest)); break;
                    case "show": Show(); break;
                    case "prefs":
                        foreach (var kv in PlayerPrefs.All) output.AppendLine(kv.Key + " = " + kv.Value);
                        break;
                    // An unknown scene name throws from Engine.LoadScene and ends up as an error
                    // line below.
                    case "load": Engine.LoadScene(rest); Frames(1); break;
                    default: output.AppendLine("unknown command: " + words[0]); break;
                }
            }
            catch (Exception e) when (!(e is TargetInvocationException))
            {
                // A failing command, such as a bad number, becomes a single error line, and the
                // lines already collected are still returned.
                output.AppendLine("error: " + e.Message);
            }
            // This check runs after the frames, so a scene change that the game requested during
            // them is reported as well.
            if (Engine.SceneName != lastScene)
            {
                lastScene = Engine.SceneName;
                output.AppendLine("scene: " + lastScene);
            }
            string text = output.ToString();
            output.Clear();
            return text;
        }

        public void Frames(int n)
        {
            for (int i = 0; i < n; i++) Engine.Frame();
        }

        /// <summary>
        /// The player presses a button wired to a public method: it runs on the first component of
        /// the scene that has it ("Type.Method" names the component).
        /// </summary>
        void Call(string rest)
        {
            // "Player.Save 3" splits into the type name Player, the method Save and the argument
            // "3". A bare "Save" has no type name and matches any component.
            string[] words = rest.Split(' ', 2);
            string[] name = words[0].Split('.');
            string method = name[name.Length - 1];
            // A second word means only a one-parameter method is looked for; otherwise only a
            // parameterless one.
            int arity = words.Length > 1 ? 1 : 0;
            // Objects are walked depth first in hierarchy order, and the first component with a
            // matching method wins; the loop returns right after it.
            foreach (var component in Engine.AllObjects().SelectMany(o => o.GetComponents<MonoBehaviour>()))
            {
                if (name.Length > 1 && component.GetType().Name != name[0]) continue;
                // Public methods inherited from a type declared in another assembly than the
                // component's own are skipped.
                var m = component.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public)
                    .FirstOrDefault(x => x.Name == method && x.GetParameters().Length == arity && x.DeclaringType.Assembly == component.GetType().Assembly);
                if (m == null) continue;
                object[] args = arity == 0 ? null : new[] { Argument(m.GetParameters()[0].ParameterType, words[1]) };
                try
                {
                    m.Invoke(component, args);
                }
                catch (TargetInvocationException e)
                {
                    // An exception thrown inside the game's method is logged with its stack trace,
                    // as the engine does for Update. The command then still runs its frame.
                    Engine.Report(e.InnerException);
                }
                return;
            }
            // Reached only when no component in the scene matched both the name and the argument
            // count.
            throw new ArgumentException("no component of the scene has a public method " + words[0] + (arity == 1 ? " with one argument" : ""));
        }

        /// <summary>The player presses a Button: as in Unity, one that is not interactable does nothing.</summary>
        void Press(Button button)
        {
            if (button.interactable) button.onClick.Invoke();
            else output.AppendLine("off: " + PathOf(button.gameObject));
        }

        static object Argument(Type type, string text)
        {
            // A GameObject parameter takes the word as a path and resolves it. Other types are
            // converted with the invariant culture, e.g. "2" becomes an int and "1.5" a float.
            if (type == typeof(GameObject)) return Resolve(text);
            if (type == typeof(string)) return text;
            return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        }

        /// <summary>The object at a path, active or not; the scene would hold it, so it is made when missing.</summary>
        public static GameObject Resolve(string path)
        {
            // The first segment names a root object and the rest is looked up beneath it with
            // Transform.Find. A missing root is created as a new GameObject.
            string[] parts = path.Trim('/').Split('/', 2);
            var root = Engine.Roots.FirstOrDefault(r => r.name == parts[0]) ?? new GameObject(parts[0]);
            return parts.Length == 1 ? root : root.transform.Find(parts[1]).gameObject;
        }

        static string PathOf(GameObject go)
        {
            // Builds the path from the root down, e.g. "Canvas/Option/OptionPanel", which is the
            // same form that Resolve and Scenes.Panels use.
            return go.transform.parent == null ? go.name : PathOf(go.transform.parent.gameObject) + "/" + go.name;
        }

        void Show()
        {
            // Only objects that are active in the hierarchy are listed, so hidden panels and their
            // children print nothing.
            foreach (var go in Engine.AllObjects().Where(o => o.activeInHierarchy))
            {
                // Panels holds the paths the scene hid when it was built; any of them that is
                // active now is reported as open.
                if (Scenes.Panels.Contains(PathOf(go))) output.AppendLine("open: " + PathOf(go));
                if (go.GetComponents<Button>().Any(b => !b.interactable)) output.AppendLine("off: " + PathOf(go));
                foreach (var text in go.GetComponents<Text>())
                {
                    if (text.text != "") output.AppendLine(PathOf(go) + ": " + text.text);
                }
                foreach (var source in go.GetComponents<AudioSource>().Where(s => s.isPlaying))
                {
                    output.AppendLine("playing: " + (source.clip != null ? source.clip.name : PathOf(go)));
                }
                // What the screen shows of the 3D scene: the camera and its pivot, animation triggers, scrolled textures.
                var pivot = go.transform.parent;
                if (go.name == "Main Camera" && pivot != null)
                {
                    output.AppendLine("camera: " + PathOf(go) + " at " + go.transform.position + ", pivot at " + pivot.position + ", pivot yaw " + pivot.eulerAngles.y.ToString("F1", CultureInfo.InvariantCulture));
                }
                foreach (var animator in go.GetComponents<Animator>().Where(a => a.Triggers.Count > 0))
                {
                    output.AppendLine("animator: " + PathOf(go) + ": " + string.Join(", ", animator.Triggers));
                }
                foreach (var renderer in go.GetComponents<Renderer>())
                {
                    // Only the first material's main texture offset is printed.
                    output.AppendLine("texture offset: " + PathOf(go) + ": " + renderer.materials[0].GetTextureOffset("_MainTex"));
                }
            }
            var box = Resolve("Canvas/MessageBox/CharaMessageBox");
            if (box.activeInHierarchy && box.transform.Find("Text").GetComponent<Text>().text != "")
            {
                // The sprite of the portrait image names the speaker; "?" is printed when no
                // sprite is set.
                var face = box.transform.Find("Chara").GetComponent<Image>().sprite;
                output.AppendLine("message: " + (face != null ? face.name : "?") + ": " + box.transform.Find("Text").GetComponent<Text>().text);
            }
        }
    }
}
