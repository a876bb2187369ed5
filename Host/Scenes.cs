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
    /// Inspector references that the code reads but never assigns. UI objects are made by the
    /// stand-in when the code looks them up.
    /// </summary>
    public static class Scenes
    {
        static readonly Type[] Generic = { typeof(Player), typeof(MyMonster), typeof(Message), typeof(SceneTransition) };

        public static readonly Dictionary<string, Action> Table = new Dictionary<string, Action>
        {
            ["Title"] = () =>
            {
                System(typeof(Introduction), typeof(SceneTransition), typeof(MyMonster), typeof(Player), typeof(Message),
                    typeof(Audio), typeof(Help), typeof(URL));
                Options<Audio>();
            },
            ["Entrance"] = () =>
            {
                System(typeof(Player), typeof(MyMonster), typeof(Message), typeof(SceneTransition), typeof(EntranceInputForm), typeof(EntranceTalk));
                Objects("MonsterData", typeof(Bitcoin));
                // The name form and the questions open when FIA asks.
                Session.Resolve("Canvas/InputForm").SetActive(false);
                Session.Resolve("Canvas/Question").SetActive(false);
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
            },
            ["Town"] = () => System(Generic),
            ["Market"] = () =>
            {
                Objects("MonsterData", typeof(Bitcoin));
                System(Generic);
                System(typeof(Asset), typeof(FarmSetMonster), typeof(EntranceInputForm), typeof(BuyMonster), typeof(SellMonster));
            },
            ["Workshop"] = () =>
            {
                System(Generic);
                System(typeof(SaveMonster), typeof(LoadMonster), typeof(DeleteMonster), typeof(UnionMonster), typeof(WorkshopSetMonster));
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
                Objects("MonsterData", typeof(EnemyBitcoin));
                System(Generic);
                System(typeof(Date), typeof(Tournament), typeof(URL), typeof(BattleTalkAudio), typeof(BattleTalk));
                Options<BattleTalkAudio>();
            },
            ["Battle"] = () =>
            {
                BattleSources();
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
            },
            ["CharaSelect"] = () =>
            {
                Objects("MonsterData", typeof(Bitcoin), typeof(Ripple));
                Session.Resolve("Canvas/InputPanel").SetActive(false);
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
            return Objects("GameSystem", components);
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
