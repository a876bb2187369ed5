using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.Audio;

namespace Host
{
    /// <summary>
    /// The host's part of each scene, Unity's scene files in short: the objects that hold the game's
    /// components, in Awake order, the AudioSources of the objects whose code reads several, and the
    /// Inspector references that the code reads but never assigns, and the panels under Canvas that
    /// the code opens, which start hidden. UI objects are made by the stand-in when the code looks
    /// them up.
    /// </summary>
    public static class Scenes
    {
        static readonly Type[] Generic = { typeof(Player), typeof(MyMonster), typeof(Message), typeof(SceneTransition) };

        /// <summary>The scene's panels under Canvas that its code opens: they start hidden; show names the open ones.</summary>
        public static readonly List<string> Panels = new List<string>();

        public static readonly Dictionary<string, Action> Table = new Dictionary<string, Action>
        {
            ["Title"] = () =>
            {
                System(typeof(Introduction), typeof(SceneTransition), typeof(MyMonster), typeof(Player), typeof(Message),
                    typeof(Audio), typeof(Help), typeof(URL));
                Options<Audio>();
                Hide("Check", "Option", "Help");
            },
            ["Entrance"] = () =>
            {
                System(typeof(Player), typeof(MyMonster), typeof(Message), typeof(SceneTransition), typeof(EntranceInputForm), typeof(EntranceTalk));
                Objects("MonsterData", typeof(Bitcoin));
                // The name form and the questions open when FIA asks.
                Hide("InputForm", "Question", "Question/QuestionFadePanel");
            },
            ["Farm"] = () =>
            {
                Sources("Audio/FarmBGM", 3);
                Objects("MonsterData", typeof(EnemyBitcoin));
                // FarmTalk last: the fade to Dead that its Start begins must follow FarmUI's fade-in.
                System(typeof(Player), typeof(MyMonster), typeof(Message), typeof(SceneTransition), typeof(Date), typeof(FoodItem),
                    typeof(FarmUI), typeof(FarmSetMonster), typeof(FarmSkill), typeof(FarmAudio), typeof(Rest), typeof(Training),
                    typeof(Uninstall), typeof(URL), typeof(ShopItem), typeof(Asset), typeof(UnlockMonsterSkill), typeof(BitcoinSkill),
                    typeof(RippleSkill), typeof(Tournament), typeof(DailyBonus), typeof(OnlineShop), typeof(AgeCalculation), typeof(Help),
                    typeof(Audio), typeof(FarmTalk));
                Options<Audio>();
                Hide("Food/Shop", "Food/Shop/Check", "Item/Shop", "Item/Shop/ShopFadePanel", "Item/Shop/Check", "Item/Shop/Check/MoneyPrice",
                    "Item/Shop/Check/GoldPrice", "Item/Use", "Item/Use/UseFadePanel", "Item/Use/Check", "Skill", "Skill/UnlockPanel",
                    "Skill/UnlockFadePanel", "Skill/Scroll View/Viewport/Content/BITCOINSkill", "Skill/Scroll View/Viewport/Content/RIPPLESkill",
                    "Tournament", "Tournament/Go", "Tournament/Quit", "OnlineShop", "OnlineShop/Reward", "Uninstall/Check", "Uninstall/Reward",
                    "FIA_SearchButton", "MonsterStatusPanel", "Help", "Option");
            },
            ["Town"] = () => System(Generic),
            ["Market"] = () =>
            {
                Objects("MonsterData", typeof(Bitcoin));
                System(Generic);
                System(typeof(Asset), typeof(FarmSetMonster), typeof(EntranceInputForm), typeof(BuyMonster), typeof(SellMonster));
                Hide("Buy", "Buy/BuyPanel/Status", "Sell", "InputForm");
            },
            ["Workshop"] = () =>
            {
                System(Generic);
                System(typeof(SaveMonster), typeof(LoadMonster), typeof(DeleteMonster), typeof(UnionMonster), typeof(WorkshopSetMonster));
                Hide("Save", "Save/SavePanel/Status", "Load", "Load/LoadPanel/Status");
            },
            ["TrainingLife"] = TrainingScene,
            ["TrainingPower"] = TrainingScene,
            ["TrainingWisdom"] = TrainingScene,
            ["TrainingHit"] = TrainingScene,
            ["TrainingAvoidance"] = TrainingScene,
            ["TrainingRobustness"] = TrainingScene,
            ["BattleTalk"] = () =>
            {
                BattleSources();
                // The camera's pivot stands between the fighters, where the code keeps it (midPointVector).
                Objects("MidPoint").transform.position = new Vector3(255, 0.7f, 250);
                Objects("MonsterData", typeof(EnemyBitcoin));
                System(Generic);
                System(typeof(Date), typeof(Tournament), typeof(URL), typeof(BattleTalkAudio), typeof(BattleTalk));
                Options<BattleTalkAudio>();
                // Canvas/Option stays shown: BattleTalkAudio finds it with GameObject.Find.
                Hide("Reward", "SNS", "End", "Option/OptionPanel", "Option/GiveUpPanel");
            },
            ["Battle"] = () =>
            {
                BattleSources();
                Objects("MidPoint").transform.position = new Vector3(255, 0.7f, 250);
                // The enemy faces the player: its local right is the arena's left (BattleAI moves it so).
                Objects("Monster2").transform.eulerAngles = new Vector3(0, 180, 0);
                Objects("MonsterData", typeof(Bitcoin), typeof(Ripple));
                System(Generic);
                System(typeof(EnemyMonster), typeof(Date), typeof(Tournament), typeof(Training), typeof(BattleSetMonster), typeof(BattleAudio),
                    typeof(BattleUI), typeof(BattleButton), typeof(BattleAI), typeof(BattleAP), typeof(BattleTimer), typeof(BattleCamera),
                    typeof(BattleAnimation), typeof(BattleSkill), typeof(BattleSkillChangeColor), typeof(BattleDamage), typeof(BattleJudge),
                    typeof(MonsterController));
                Objects("Monster2/BITCOIN", typeof(MonsterAnimation));
                Options<BattleAudio>();
                // Canvas/Option stays shown: BattleAudio finds it with GameObject.Find.
                Hide("ReadyGO", "KO", "TimeUpText", "TimeUp", "DamagedText/Player", "DamagedText/Player2", "Option/OptionPanel", "Option/GiveUpPanel");
                var colors = GameObject.Find("GameSystem").GetComponent<BattleSkillChangeColor>();
                foreach (var field in new[] { "red", "orange", "green", "grey", "orangeName", "greenName", "greyName" })
                {
                    Inspect(colors, field, new Sprite { name = field });
                }
            },
            ["Dead"] = () =>
            {
                Sources("Audio/DeadBGM", 2);
                System(Generic);
                System(typeof(DeadAudio), typeof(DeadTalk));
            },
            ["Funeral"] = () =>
            {
                Sources("Audio/DeadBGM", 2);
                System(Generic);
                System(typeof(FuneralTalk), typeof(FuneralAudio), typeof(URL));
                Hide("SNS");
            },
            ["CharaSelect"] = () =>
            {
                Objects("MonsterData", typeof(Bitcoin), typeof(Ripple));
                Hide("InputPanel");
                var form = System(typeof(NameInputForm), typeof(CharaSelect)).GetComponent<NameInputForm>();
                form.inputField = Session.Resolve("Canvas/InputPanel/InputField").GetComponent<UnityEngine.UI.InputField>();
            },
            ["CameraMove"] = () =>
            {
                Objects("Object1").transform.position = new Vector3(95, 0, 0);
                Objects("Object2").transform.position = new Vector3(105, 0, 0);
                Objects("MidPoint").transform.position = new Vector3(100, 0, 0);
                Objects("MidPoint/Main Camera").transform.position = new Vector3(100, 2, -10);
                Objects("GameSystem", typeof(CameraMove));
                Objects("Effect", typeof(ScrollingUVs_PDS));
            },
        };

        /// <summary>Builds the named scene; false when the table has no such scene.</summary>
        public static bool Build(string name)
        {
            if (!Table.TryGetValue(name, out var build)) return false;
            Panels.Clear();
            build();
            return true;
        }

        static void TrainingScene()
        {
            Sources("Audio/TrainingBGM", 2);
            System(Generic);
            System(typeof(Date), typeof(Training), typeof(TrainingAudio), typeof(TrainingAnimation));
        }

        static void BattleSources()
        {
            Sources("Audio/BattleBGM", 6);
            Sources("Audio/Fanfare", 4);
            Sources("Audio/BattleSE", 12);
        }

        static GameObject System(params Type[] components)
        {
            // The message box and the fade panel, which Message and SceneTransition open.
            if (Array.IndexOf(components, typeof(Message)) >= 0) Hide("MessageBox/CharaMessageBox");
            if (Array.IndexOf(components, typeof(SceneTransition)) >= 0) Hide("FadePanel");
            return Objects("GameSystem", components);
        }

        static void Hide(params string[] paths)
        {
            foreach (var path in paths)
            {
                Panels.Add("Canvas/" + path);
                Session.Resolve("Canvas/" + path).SetActive(false);
            }
        }

        /// <summary>The object at the path, with the components added in this order.</summary>
        public static GameObject Objects(string path, params Type[] components)
        {
            var go = Session.Resolve(path);
            foreach (var type in components) go.AddComponent(type);
            return go;
        }

        static void Sources(string path, int count)
        {
            var go = Session.Resolve(path);
            for (int i = 0; i < count; i++) go.AddComponent<AudioSource>().clip = new AudioClip { name = path + "/" + i };
        }

        /// <summary>
        /// The audio component's mixer, and the option's volume sliders, each wired to its Adjust
        /// method as the Inspector's On Value Changed would be; the range, in the mixer's decibels,
        /// is inferred.
        /// </summary>
        static void Options<T>() where T : Component
        {
            var audio = GameObject.Find("GameSystem").GetComponent<T>();
            Inspect(audio, "AM", new AudioMixer { name = "AudioMixer" });
            foreach (var name in new[] { "Master", "BGM", "SE" })
            {
                var slider = Session.Resolve("Canvas/Option/OptionPanel/Volume/" + name).GetComponent<UnityEngine.UI.Slider>();
                slider.minValue = -80;
                slider.maxValue = 0;
                slider.onValueChanged.AddListener((UnityEngine.Events.UnityAction<float>)Delegate.CreateDelegate(
                    typeof(UnityEngine.Events.UnityAction<float>), audio, "Adjust" + name));
            }
        }

        static void Inspect(object component, string field, object value)
        {
            component.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(component, value);
        }
    }
}
