/*
 * Builds the objects of each scene in code, chosen by build index: a logo screen, a menu, the game
 * and a sprite-sheet scene. Each builder makes objects through Make, which adds them to the
 * engine's object list and places them relative to any parent. It then attaches the game's scripts
 * and hands them the references and buttons they use. No script runs while a scene is built;
 * scripts get Awake and Start only in later frames, and only while their object is active, so the
 * Game scene builds every view and then hides the ones that start unseen.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Builds what each scene of the build holds, by build index, as the editor's scenes would.
/// </summary>
public static class Scenes
{
    public static void Open(int _Index)
    {
        // Array position is the build index, so Logo is 0, Menu 1, Game 2 and Developer 3; scene
        // loads that scripts ask for later use the same array. An index past 3 throws when the
        // scene is built, and a negative one loads nothing.
        SceneManager.Builders = new Action[] { Logo, Menu, Game, Developer };
        Engine.Open(_Index);
    }

    private static void Logo()
    {
        AddCamera();
        GameObject Singleton = Make("Singleton", null, 0, 0);
        Singleton.AddComponent<SingletonObject>();
        AudioSource BGM = Singleton.AddComponent<AudioSource>();
        BGM.clip = new AudioClip { name = "BGM" };
        // The mask starts as opaque black; LogoControl gets it together with the logo image, both
        // frames and the music source.
        Image Mask = Make("Mask", null, 0, 0).AddComponent<Image>();
        Mask.color = Color.black;
        LogoControl Logo_Control = Make("LogoControl", null, 0, 0).AddComponent<LogoControl>();
        Logo_Control.LogoAnimImage = new Sprite[] { Blank("logo0"), Blank("logo1") };
        Logo_Control.LogoImage = Make("Logo", null, 0, 0).AddComponent<Image>();
        Logo_Control.LogoImage.sprite = Logo_Control.LogoAnimImage[0];
        Logo_Control.MaskImage = Mask;
        Logo_Control.BGM = BGM;
    }

    private static void Menu()
    {
        AddCamera();
        AddAudio();
        GameObject Title = Make("Title", null, 0, 3);
        Title.AddComponent<Animator>();
        Title.AddComponent<TitleAnimControl>();
        GameObject Ball = Make("Ball", null, 0, -3);
        Ball.AddComponent<Animator>();
        Ball.AddComponent<BallAnimControl>();
        MainControl Main_Control = Make("MainControl", null, 0, 0).AddComponent<MainControl>();
        // The click is bound to this MainControl, and the ButtonOut on the same object can shrink
        // the button away and deactivate it.
        GameObject Play = AddButton("Play", null, 0, -1, Main_Control.PlayButtonClick);
        Main_Control.ButtonOut_Arr = new ButtonOut[] { Play.AddComponent<ButtonOut>() };
        Main_Control.CupIn_Arr = new CupInEffect[3];
        for (int i = 0; i < Main_Control.CupIn_Arr.Length; i++)
        {
            // x = i * 2 - 2 places the cups at -2, 0 and 2; they start at zero scale.
            GameObject Cup = Make("Cup" + i, null, i * 2 - 2, -3);
            Cup.transform.localScale = Vector3.zero;
            Main_Control.CupIn_Arr[i] = Cup.AddComponent<CupInEffect>();
            // Each effect is a root at the origin, not a child of its cup, and starts hidden.
            Main_Control.CupIn_Arr[i].DisapperaEffect = Make("Effect" + i, null, 0, 0);
            Main_Control.CupIn_Arr[i].DisapperaEffect.SetActive(false);
        }
    }

    private static void Game()
    {
        AddCamera();
        AddAudio();
        Make("YomobManage", null, 0, 0).AddComponent<YomobManage>();
        GameObject Player = Make("Player", null, 0, 4);
        Player.AddComponent<Animator>();
        Player.AddComponent<PlayerAnimControl>().Name_Arr = new string[] { "An_Find1", "An_Find2", "An_Find3", "An_Find4" };

        GameObject Cups = Make("CupGroup", null, 0, 0);
        CupControl Cup_Control = Cups.AddComponent<CupControl>();
        // These x positions are shared by the cups and their choice buttons, so slot i of both
        // sits at the same x.
        Cup_Control.PosArr = new float[] { -2, 0, 2 };
        Cup_Control.CupMove_Data = new CupControl.CupMoveData[3];
        Cup_Control.Button_Arr = new GameObject[3];
        for (int i = 0; i < Cup_Control.CupMove_Data.Length; i++)
        {
            // The cups are children of CupGroup at local y 1.37, so hiding the group at the end
            // hides them too.
            Cup_Control.CupMove_Data[i] = new CupControl.CupMoveData { CupObj = Make("Cup" + i, Cups, Cup_Control.PosArr[i], 1.37f) };
        }
        Cup_Control.Ball = Make("Ball", null, 0, 0);

        GameObject MainView = Make("MainView", null, 0, 0);
        // GameMessage sits on GameView, so its Start finds CupControl and HpControl once GameStart shows them.
        GameObject GameView = Make("GameView", null, 0, 0);
        GameMessage Game_Message = GameView.AddComponent<GameMessage>();
        AddButton("Start", MainView, 0, -2, Game_Message.GameStart);
        GameObject Message = Make("Message", GameView, 0, 2.5f);
        Message.AddComponent<MessageControl>().Message_txt = Message.AddComponent<Text>();
        GameObject Level = Make("Level", GameView, 0, 6);
        Level.AddComponent<LevelDisplayControl>().Level_txt = Level.AddComponent<Text>();
        Level.GetComponent<Text>().text = "关卡1";
        HpControl Hp_Control = Make("HP", GameView, -2, 6).AddComponent<HpControl>();
        Hp_Control.HP_Arr = new GameObject[3];
        for (int i = 0; i < Hp_Control.HP_Arr.Length; i++)
        {
            // HP is at (-2, 6) under GameView at the origin, so the hearts print at x -2, -1.5 and
            // -1, y 6; each has a ButtonOut so it can shrink away.
            Hp_Control.HP_Arr[i] = Make("Heart" + i, Hp_Control.gameObject, i * 0.5f, 0);
            Hp_Control.HP_Arr[i].AddComponent<ButtonOut>();
            // The copy matters: a lambda reading i would share the loop's single variable, which
            // is 3 by the time any button is clicked.
            int Slot = i;
            Cup_Control.Button_Arr[i] = AddButton(new string[] { "Left", "Middle", "Right" }[i], GameView, Cup_Control.PosArr[i], -1.5f, () => Cup_Control.Select(Slot));
            // A click calls Select with the slot first and then HideAllButton, in the order the
            // listeners were added.
            Cup_Control.Button_Arr[i].GetComponent<Button>().onClick.AddListener(Cup_Control.HideAllButton);
            // The choice buttons start hidden inside GameView, so showing GameView alone does not
            // show them.
            Cup_Control.Button_Arr[i].SetActive(false);
        }

        GameObject RevivalUI = Make("RevivalUI", null, 0, 0);
        AddButton("LookAds", RevivalUI, 0, -1, Game_Message.LookAds);
        AddButton("Close", RevivalUI, 0, -3, Game_Message.CloseRevivalUI);
        GameObject OverUI = Make("OverUI", null, 0, 0);
        Game_Message.Level_txt = Make("LevelText", OverUI, 0, 2).AddComponent<Text>();
        Game_Message.BestLevel_txt = Make("BestLevelText", OverUI, 0, 1).AddComponent<Text>();
        AddButton("PlayAgain", OverUI, 0, -1, Game_Message.PlayAgain);
        AddButton("Main", OverUI, 0, -3, Game_Message.ChangeToMain);

        Game_Message.CupGroup = Cups;
        Game_Message.Ball = Cup_Control.Ball;
        Game_Message.Hp_Control = Hp_Control;
        Game_Message.MainView = MainView;
        Game_Message.GameView = GameView;
        Game_Message.OverUI = OverUI;
        Game_Message.RevivalUI = RevivalUI;
        // These are hidden last, after all wiring; scripts on them get no Awake or Start until
        // their object is shown, and their buttons cannot be clicked meanwhile.
        foreach (GameObject Hidden in new GameObject[] { GameView, Cups, Cup_Control.Ball, RevivalUI, OverUI })
        {
            Hidden.SetActive(false);
        }
    }

    private static void Developer()
    {
        AddCamera();
        GameObject Sheet = Make("SpriteSheet", null, 0, 0);
        Sheet.AddComponent<SpriteRenderer>();
        SpriteSheet Sprite_Sheet = Sheet.AddComponent<SpriteSheet>();
        Sprite_Sheet.TargetImage = new Texture2D(256, 256) { name = "sheet" };
        // The sheet text is read from SpriteSheet.json beside the program when the scene is built;
        // if the file is missing, File.ReadAllText throws then.
        Sprite_Sheet.SpriteSheet_Text = new TextAsset(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "SpriteSheet.json")));
        Sprite_Sheet.Value3 = 128;
        Sprite_Sheet.Value4 = 160;
        Make("Test", null, 0, -3).AddComponent<Test>();
    }

    private static GameObject Make(string _Name, GameObject _Parent, float _X, float _Y)
    {
        GameObject Obj = new GameObject(_Name);
        if (_Parent != null)
        {
            // Parenting comes before placing: SetParent keeps the world position, so the x and y
            // set next end up relative to the parent. Set the other way round, they would be kept
            // as world values and have the parent's position subtracted.
            Obj.transform.SetParent(_Parent.transform);
        }
        Obj.transform.localPosition = new Vector3(_X, _Y, 0);
        return Obj;
    }

    private static GameObject AddButton(string _Name, GameObject _Parent, float _X, float _Y, UnityAction _Click)
    {
        GameObject Obj = Make(_Name, _Parent, _X, _Y);
        Obj.AddComponent<Button>().onClick.AddListener(_Click);
        return Obj;
    }

    private static void AddCamera()
    {
        GameObject Obj = Make("Main Camera", null, 0, 0);
        // fix_camera gets the Camera on its own object.
        Obj.AddComponent<fix_camera>().camera = Obj.AddComponent<Camera>();
    }

    private static void AddAudio()
    {
        GameObject Obj = Make("Audio", null, 0, 0);
        Obj.AddComponent<AudioSource>();
        // AudioControl.PlayAudio finds a clip by its name, so only these two names play anything
        // in these scenes.
        Obj.AddComponent<AudioControl>().Clip_Arr = new AudioClip[] { new AudioClip { name = "coin04" }, new AudioClip { name = "packun_eating" } };
    }

    // Art is not shipped: each sprite is a blank, named placeholder.
    private static Sprite Blank(string _Name)
    {
        // The sprite takes its name from the texture, and that name is what the screen print shows
        // for it.
        return Sprite.Create(new Texture2D(1, 1) { name = _Name }, new Rect(0, 0, 1, 1), new Vector2(0, 0));
    }
}
