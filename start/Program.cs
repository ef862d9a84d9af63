// The start: the host program standing in for the Unity player. It creates each scene's objects, runs the frame loop and reads typed commands on standard input.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using BRATAZA;
using DG.Tweening;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace Start
{
    static class Program
    {
        const int FRAME_MS = 33;
        const int ARRAY_SIZE = 10;
        const BindingFlags ALL = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        static readonly ConcurrentQueue<string> commands = new ConcurrentQueue<string>();
        // Scene roots and popups, searched when a click names a component type.
        static readonly List<GameObject> roots = new List<GameObject>();
        static bool playerObjectsMade;

        // Notifications whose component is not named after them.
        static readonly Dictionary<string, string> popAliases = new Dictionary<string, string>
        {
            { "Pop_In_Change", "PopSpecialChange" },
            { "Pop_In_LvUp", "PopLevelUpPrefab" },
            { "PopFriends", "PopFriendPrefab" },
            { "PopLeague_Promoted", "PopLeagueChangedPrefab" },
            { "PopLeague_Demoted", "PopLeagueChangedPrefab" },
        };

        // Lists indexed by an enum's values: an entry for each value (the seat's effects to GAUGE_FLY, the round
        // effects to TABLE_LIGHT_FINAL_RE).
        static readonly Dictionary<string, string> enumSized = new Dictionary<string, string>
        {
            { "CRoundEffectManager.m_oRoundEffects", "ERoundEffect" },
            { "UIE_Player._aniEffects", "EPlayerAnimations" },
        };

        // The children of the notifications' prefabs that their code finds by path ("path" or "path:Component").
        static readonly Dictionary<string, string[]> popChildren = new Dictionary<string, string[]>
        {
            { "PopLeague_First", new[] { "Text_Name:Text", "Pize/Text_Prize:Text", "Button_Share", "Button_Close" } },
            { "PopLeague_Highest", new[] { "Text_Last/Text_Last_League_Rank:Text", "Button_Share", "Button_Close" } },
            { "PopLeague_Remained", new[] { "Text_Last/Text_Last_League_Rank:Text", "Arrow/Arrow_L", "Arrow/Arrow_R", "Arrow/Arrow_Rookie", "Arrow/Arrow_Infinity",
                "Arrow/Text_Previous", "Arrow/Text_Next", "Wing", "imgAvatar:RawImage", "imgTopAvatarFrame_Infinity", "imgTopAvatarFrame_Legend",
                "imgTopAvatarFrame_Siver", "imgTopAvatarFrame_Yellow", "Button_Share", "Button_Close" } },
            { "PopLeague_Prize", new[] { "Text_Last/Text_Last_League_Rank:Text", "Pize/Text_Prize:Text", "Arrow/Arrow_L", "Arrow/Arrow_R", "Arrow/Arrow_Rookie",
                "Arrow/Arrow_Infinity", "Arrow/Text_Previous", "Arrow/Text_Next", "Wing", "imgAvatar:RawImage", "imgTopAvatarFrame_Infinity",
                "imgTopAvatarFrame_Legend", "imgTopAvatarFrame_Siver", "imgTopAvatarFrame_Yellow", "Button_Share", "Button_Close" } },
        };

        static int Main()
        {
            Console.WriteLine("[Start] server " + BRATAZAEnvironment.Instance.TargetServer);
            DoozyUI.UIManager.NotificationFactory = CreateNotification;
            EngineLoop.SceneLoadRequested += CreateScene;
            SceneManager.LoadScene("Title");
            new Thread(ReadInput) { IsBackground = true }.Start();

            DateTime waitUntil = DateTime.MinValue;
            while (!EngineLoop.QuitRequested)
            {
                DateTime frameStart = DateTime.Now;
                string line;
                if (DateTime.Now >= waitUntil && commands.TryDequeue(out line) && !Run(line, ref waitUntil))
                {
                    break;
                }

                try { EngineLoop.Step(); }
                catch (Exception e) { Console.WriteLine("[Exception] " + e); }

                int left = FRAME_MS - (int)(DateTime.Now - frameStart).TotalMilliseconds;
                if (left > 0) Thread.Sleep(left);
            }
            return 0;
        }

        static void ReadInput()
        {
            string line;
            while (null != (line = Console.ReadLine())) commands.Enqueue(line);
            commands.Enqueue("quit");
        }

        /// <summary>
        /// One typed command: click Object.Method [args], wait SECONDS, quit. False ends the program.
        /// </summary>
        static bool Run(string line, ref DateTime waitUntil)
        {
            string[] words = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (0 == words.Length || words[0].StartsWith("#")) return true;
            Console.WriteLine("> " + line.Trim());
            switch (words[0])
            {
                case "quit":
                    return false;
                case "pause":
                case "resume":
                    EngineLoop.BroadcastApplicationPause("pause" == words[0]);
                    return true;
                case "wait":
                    waitUntil = DateTime.Now.AddSeconds(double.Parse(words[1], CultureInfo.InvariantCulture));
                    return true;
                case "click":
                    if (words.Length < 2 || words[1].IndexOf('.') < 1) break;
                    Click(words[1], words.Skip(2).ToArray());
                    return true;
            }
            Console.WriteLine("[Start] commands: click Object.Method [args] | click Object.toggleOrInputField [value] | wait SECONDS | pause | resume | quit");
            return true;
        }

        // Lists of parts whose children the code finds (blank, as a prefab's root), with the count their prefab holds:
        // the retention popups' five daily steps, the time attack's five slots, and the tournament waiting screen's
        // player entries (their name and seat texts).
        static readonly Dictionary<string, int> listParts = new Dictionary<string, int>
        {
            { "PopPromotionRetentionAPrefab._listItem", 5 },
            { "PopPromotionRetentionCPrefab._listItem", 5 },
            { "PopLoading_TounamentPrefab._players", ARRAY_SIZE },
        };

        #region Scenes

        /// <summary>
        /// The objects each scene held: its controller and the widgets the code finds by name.
        /// GameManager and InAppPurchase stay across scenes.
        /// </summary>
        static void CreateScene(string scene)
        {
            Console.WriteLine("[Scene] " + scene);
            roots.RemoveAll(r => null == r);
            List<GameObject> made = new List<GameObject>();
            switch (scene)
            {
                case "Title":
                    if (!playerObjectsMade)
                    {
                        playerObjectsMade = true;
                        UnityEngine.Object.DontDestroyOnLoad(Make(made, "GameManager", typeof(GameManager)));
                        UnityEngine.Object.DontDestroyOnLoad(Make(made, "InAppPurchase", typeof(InAppPurchase)));
                    }
                    Make(made, "TitleSceneController", typeof(TitleSceneController));
                    break;
                case "Home":
                    Make(made, "HomeSceneController", typeof(HomeSceneController));
                    LobbyRound round = Make(made, "LobbyRound", typeof(LobbyRound)).GetComponent<LobbyRound>();
                    foreach (Button button in new[] { round._round1Button, round._round1ForRound2Button, round._round2ForRound2Button })
                    {
                        Child(button.gameObject, "JoinEffect", typeof(Animator));
                    }
                    Make(made, "LobbyPing", typeof(LobbyPing));
                    Make(made, "LobbyPendant", typeof(LobbyPendant));
                    Make(made, "LobbyInformation", typeof(LobbyInformation));
                    Make(made, "DailyAd", typeof(DailyAd));
                    break;
                case "InGame":
                    GameObject view = Make(made, "InGameSceneController", typeof(InGameSceneController));
                    Child(view, "TouchAction", typeof(TouchAction));
                    InGameSceneController controller = view.GetComponent<InGameSceneController>();
                    foreach (GameObject player in new[] { controller.Player1, controller.Player2, controller.Player3 })
                    {
                        UIE_Player ui = (UIE_Player)player.AddComponent(typeof(UIE_Player));
                        Child(ui._btnSit.gameObject, "Text", typeof(Text));
                        Child(ui._btnSit.gameObject, "[F]Free_Sit_Effect", null);
                        // The sit and avatar buttons' Image and Button, which the seat fades and enables.
                        ui._btnSit.AddComponent<Image>();
                        ui._btnSit.AddComponent<Button>();
                        ui._btnAvatar.AddComponent<Image>();
                        // The gauge's fly state ends in the scene controller's UpdateDoublePayGauge.
                        FillArrays(ui);
                        ui._aniEffects[(int)Enum.Parse(BratazaType("EPlayerAnimations"), "GAUGE_FLY")].GetBehaviour<AnimationEnd>().receiverMethod = "UpdateDoublePayGauge";
                    }
                    // The prefabs that the table's object pools and dialogs copy.
                    Prefab(controller.m_oGameUIPos, "cardPrefab", typeof(CCardGroup));
                    Prefab(controller.m_oGameUIPos, "chipPrefab", typeof(CSmallChip));
                    // A chip fades its own Image; the table's shop button colours its Image.
                    Prefab(controller.m_oGameUIPos, "chipPrefab", typeof(Image));
                    controller.m_oBackUI._shopButtonNoti.AddComponent<Image>();
                    // The split hands' chip places: per seat, per split hand, per bettor.
                    CGameUIPos uiPos = controller.m_oGameUIPos;
                    uiPos.splitChipSeat = Enumerable.Range(0, 3).Select(seat => new CGameUIPos.SplitChipSeat { splitChipHands = Enumerable.Range(0, 4).Select(hand => new CGameUIPos.SplitChipHand
                        { splitChipPos = Enumerable.Range(0, ARRAY_SIZE).Select(order => Child(uiPos.gameObject, "splitChipPos" + seat + hand + order, null)).ToArray() }).ToList() }).ToList();
                    // The card art: the back and the 52 faces (blank sprites), as the insurance popups show the hand.
                    controller.sprCard = Enumerable.Range(0, 53).Select(i => new Sprite()).ToArray();
                    Prefab(controller.m_oGameUIPos, "chipsMovePrefab", typeof(CChipsMove));
                    Prefab(controller.m_oGameUIPos, "chipsPilePrefab", typeof(SChips));
                    Prefab(controller, "roundLoadingPrefab", typeof(PopLoading_TounamentPrefab));
                    // Each bet button shows its "Button" or its disabled "Button_Dis" child.
                    foreach (FieldInfo f in typeof(UIE_BetButton).GetFields().Where(f => f.FieldType == typeof(GameObject) && f.Name.EndsWith("Btn")))
                    {
                        Child((GameObject)f.GetValue(controller.m_oBetButtonUI), "Button", null);
                        Child((GameObject)f.GetValue(controller.m_oBetButtonUI), "Button_Dis", null);
                    }
                    break;
                default:
                    Console.WriteLine("[Scene] no objects for " + scene);
                    break;
            }
            foreach (GameObject go in made) FillAll(go);
            // The chip buttons' prefab also holds their Image and Button.
            foreach (BettingChipButton chip in made.SelectMany(go => go.GetComponentsInChildren<BettingChipButton>(true)))
            {
                chip.gameObject.AddComponent<Image>();
                chip.gameObject.AddComponent<Button>();
            }
            // The table's bet-zone error balloons each hold their Text.
            foreach (UIE_Table table in made.SelectMany(go => go.GetComponentsInChildren<UIE_Table>(true)))
            {
                foreach (GameObject zone in table.m_vMainZoneError.Concat(table.m_vPairZoneError)) Child(zone, "Text", typeof(Text));
            }
            // Awake runs once every object of the scene is there, as when Unity loads a scene.
            foreach (GameObject go in made) go.SetActive(true);
        }

        static GameObject Make(List<GameObject> made, string name, Type component)
        {
            GameObject go = new GameObject(name);
            go.SetActive(false);
            go.AddComponent(component);
            made.Add(go);
            roots.Add(go);
            return go;
        }

        static void Prefab(MonoBehaviour owner, string field, Type component)
        {
            GameObject prefab = (GameObject)owner.GetType().GetField(field, ALL).GetValue(owner);
            prefab.SetActive(false);
            prefab.AddComponent(component);
        }

        static GameObject Child(GameObject parent, string name, Type component)
        {
            GameObject go = new GameObject(name);
            go.transform.SetParent(parent.transform);
            if (null != component) go.AddComponent(component);
            return go;
        }

        /// <summary>
        /// Fills the lists of every script in the hierarchy, and of the scripts those lists bring.
        /// </summary>
        static void FillAll(GameObject root)
        {
            HashSet<MonoBehaviour> done = new HashSet<MonoBehaviour>();
            for (int pass = 0; pass < 4; ++pass)
            {
                MonoBehaviour[] fresh = root.GetComponentsInChildren<MonoBehaviour>(true).Where(b => done.Add(b)).ToArray();
                foreach (MonoBehaviour b in fresh) FillArrays(b);
            }
        }

        /// <summary>
        /// A scene fills a component's serialized lists of objects; the stand-in fills single fields,
        /// and here each empty array or List of GameObjects/Components gets blank children.
        /// </summary>
        static void FillArrays(MonoBehaviour component)
        {
            for (Type t = component.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (!f.IsPublic && !f.IsDefined(typeof(SerializeField), false)) continue;
                    Type ft = f.FieldType;
                    Type et = ft.IsArray ? ft.GetElementType()
                        : (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>)) ? ft.GetGenericArguments()[0] : null;
                    if (null == et || et.IsAbstract || !(et == typeof(GameObject) || typeof(Component).IsAssignableFrom(et))) continue;
                    ICollection current = f.GetValue(component) as ICollection;
                    if (null != current && 0 < current.Count) continue;

                    string key = t.Name + "." + f.Name, indexEnum;
                    int size;
                    bool parts = listParts.TryGetValue(key, out size);
                    if (!parts) size = enumSized.TryGetValue(key, out indexEnum) ? Enum.GetValues(BratazaType(indexEnum)).Cast<int>().Max() + 1 : ARRAY_SIZE;
                    Array items = Array.CreateInstance(et, size);
                    for (int i = 0; i < size; ++i)
                    {
                        GameObject go = new GameObject(f.Name + i);
                        if (parts) EngineLoop.MarkBlank(go);
                        go.transform.SetParent(component.transform);
                        items.SetValue(et == typeof(GameObject) ? (object)go : typeof(Transform).IsAssignableFrom(et) ? go.transform : go.AddComponent(et), i);
                    }
                    f.SetValue(component, ft.IsArray ? items : Activator.CreateInstance(ft, items));
                }
            }
        }

        #endregion

        #region Notifications

        /// <summary>
        /// The notification's prefab: the Pop* component named like the notification
        /// ("PopError_Title_OneBtn" → PopErrorPrefab, "Pop_In_Tie" → PopTiePrefab), else blank.
        /// </summary>
        static GameObject CreateNotification(string name)
        {
            // Returned inactive: the stand-in activates it (Awake) under the notification, its data set.
            GameObject go = new GameObject(name);
            go.SetActive(false);
            EngineLoop.MarkBlank(go);
            // Each popup prefab is a canvas of its own; some popups set its sorting layer.
            go.AddComponent(typeof(Canvas));
            Type type = PopType(name);
            if (null != type) go.AddComponent(type);
            string[] children;
            if (popChildren.TryGetValue(name, out children))
            {
                foreach (string child in children)
                {
                    GameObject at = go;
                    string[] parts = child.Split(':');
                    foreach (string part in parts[0].Split('/'))
                    {
                        Transform found = at.transform.Find(part);
                        at = null != found ? found.gameObject : Child(at, part, null);
                    }
                    if (1 < parts.Length) at.AddComponent(typeof(Text).Assembly.GetType("UnityEngine.UI." + parts[1]));
                }
            }
            FillAll(go);
            // The ad reward's clams are its buttons.
            if (typeof(PopAdRewardPrefab) == type) foreach (Animator clam in go.GetComponentsInChildren<Animator>(true)) clam.gameObject.AddComponent<Button>();
            // The Spin & Go slot's reel: its scroll out and back.
            foreach (SpinAndGo reel in go.GetComponentsInChildren<SpinAndGo>(true))
            {
                typeof(SpinAndGo).GetField("duration", ALL).SetValue(reel, new[] { 3f, 0.5f });
                typeof(SpinAndGo).GetField("ease", ALL).SetValue(reel, new[] { Ease.InOutExpo, Ease.OutBack });
            }
            // The tie-break's title animation calls OnCompleteTitleEffect at its end.
            foreach (PopTiePrefab tie in go.GetComponentsInChildren<PopTiePrefab>(true))
            {
                tie.m_oTitleEffect.AddComponent<ClipEvent>().Set(tie.gameObject, "OnCompleteTitleEffect");
            }
            roots.Add(go);
            return go;
        }

        static Type PopType(string name)
        {
            string alias;
            if (popAliases.TryGetValue(name, out alias)) return BratazaType(alias);

            string n = name.Replace("Pop_In_", "Pop");
            string[] bases = { n, n.Replace("_", ""), name.Replace("_", ""), name.Contains("Error") ? "PopError" : n.Split('_')[0] };
            foreach (string b in bases)
            {
                foreach (string suffix in new[] { "Prefab", "Prefeb", "" })
                {
                    Type t = BratazaType(b + suffix);
                    if (null != t && typeof(MonoBehaviour).IsAssignableFrom(t)) return t;
                }
            }
            return null;
        }

        static Type BratazaType(string name)
        {
            return typeof(GameManager).Assembly.GetType("BRATAZA." + name);
        }

        #endregion

        #region Click

        /// <summary>
        /// Calls a handler as an inspector-wired button does: on the named object's components, on
        /// a live component of that type, on a singleton manager, or a static method of that type.
        /// </summary>
        static void Click(string target, string[] args)
        {
            int dot = target.LastIndexOf('.');
            string objectName = target.Substring(0, dot);
            string methodName = target.Substring(dot + 1);

            foreach (object receiver in Receivers(objectName))
            {
                Type type = receiver as Type ?? receiver.GetType();
                MethodInfo method = type.GetMethods(ALL).FirstOrDefault(m => m.Name == methodName && (m.IsStatic || !(receiver is Type))
                    && args.Length <= m.GetParameters().Length && m.GetParameters().Skip(args.Length).All(p => p.IsOptional));
                if (null == method)
                {
                    if (SetWidget(receiver, type, methodName, args)) return;
                    continue;
                }
                try
                {
                    ParameterInfo[] ps = method.GetParameters();
                    object[] values = ps.Select((p, i) => i < args.Length ? Arg(args[i], p.ParameterType) : p.DefaultValue).ToArray();
                    method.Invoke(method.IsStatic ? null : receiver, values);
                }
                catch (Exception e)
                {
                    Console.WriteLine("[Exception] " + ((e as TargetInvocationException)?.InnerException ?? e));
                }
                return;
            }
            Console.WriteLine("[Start] nothing to click: " + target);
        }

        /// <summary>
        /// A click on a Toggle field flips it (or sets it to the given value); on an InputField it
        /// types the given text.
        /// </summary>
        static bool SetWidget(object receiver, Type type, string memberName, string[] args)
        {
            FieldInfo field = receiver is Type ? null : type.GetField(memberName, ALL);
            object widget = null == field ? null : field.GetValue(receiver);
            Toggle toggle = widget as Toggle;
            InputField input = widget as InputField;
            if (null != toggle)
            {
                toggle.isOn = 0 < args.Length ? bool.Parse(args[0]) : !toggle.isOn;
                Console.WriteLine("[Toggle " + memberName + "] " + toggle.isOn);
                return true;
            }
            if (null != input)
            {
                input.text = string.Join(" ", args);
                Console.WriteLine("[InputField " + memberName + "] " + input.text);
                return true;
            }
            return false;
        }

        static IEnumerable<object> Receivers(string name)
        {
            GameObject found = GameObject.Find(name);
            if (null != found)
            {
                foreach (MonoBehaviour b in found.GetComponentsInChildren<MonoBehaviour>(true)) yield return b;
            }
            roots.RemoveAll(r => null == r);
            foreach (GameObject root in roots.ToArray())
            {
                foreach (MonoBehaviour b in root.GetComponentsInChildren<MonoBehaviour>(true))
                {
                    if (b.GetType().Name == name) yield return b;
                }
            }
            Type type = AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => { try { return a.GetTypes(); } catch { return new Type[0]; } })
                .FirstOrDefault(t => t.Name == name);
            // The store stand-in answers unpaid: no typed command reaches it (only a test's own call may set a receipt).
            if (null == type || type.Namespace == "UnityEngine.Purchasing") yield break;
            PropertyInfo instance = type.GetProperty("Instance", BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy);
            if (null != instance && type.IsAssignableFrom(instance.PropertyType)) yield return instance.GetValue(null, null);
            yield return type;
        }

        static object Arg(string text, Type type)
        {
            if (type == typeof(string)) return text;
            if (type.IsEnum) return Enum.Parse(type, text, true);
            if (type == typeof(GameObject)) return GameObject.Find(text);
            return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        }

        #endregion
    }
}
