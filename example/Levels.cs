// The levels the scripts load, built as the editor would set them up: only the objects and
// fields that each level's scripts use. Art and sound are blank placeholders.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class Levels
{
    /// <summary>The panels, prompts and icons of the level whose showing the host prints.</summary>
    public static readonly List<GameObject> Shown = new List<GameObject>();

    public static void Register()
    {
        Engine.levels["Map_0"] = Level(Menu);
        Engine.levels["Map_1"] = Level(Upgrades);
        Engine.levels["Map_2"] = Level(() => Run(false));
        Engine.levels["Map_3"] = Level(() => Run(true));
        Engine.levels["Inventory"] = Level(Inventory);
    }

    /// <summary>A level's builder, starting with none of the old level's panels.</summary>
    static Action Level(Action build)
    {
        return () =>
        {
            Shown.Clear();
            build();
        };
    }

    static void Menu()
    {
        GameObject ui = Obj("UI Root");
        GameObject setMenu = Panel("SetMenu", ui);
        GameObject messageMenu = Panel("MessageMenu", ui);
        All_GKDingYi state = ui.AddComponent<All_GKDingYi>();
        state.SetMenu = setMenu;
        state.MessageMenu = messageMenu;

        GameObject start = Obj("Start_Button", ui);
        Click(start, start.AddComponent<Start_Button>().StartButton);
        Click(Obj("AndroidStart", ui), ui.AddComponent<Start_AnyKey>().AndroidStart);
        GameObject set = Obj("Set_Button", ui);
        Click(set, set.AddComponent<Set_Button>().SetButton);
        GameObject message = Obj("Message_Button", ui);
        Click(message, message.AddComponent<Message_Button>().MessageButton);
        GameObject exit = Obj("Exit_Button", ui);
        Click(exit, exit.AddComponent<Exit_Button>().ExitButton);

        GameObject setExit = Obj("Set_Menu_Exit", setMenu);
        Click(setExit, setExit.AddComponent<Set_Menu_Exit>().SetMenuExit);
        GameObject size = Obj("Music_Size", setMenu);
        size.AddComponent<Music_Size>().All_Music_Size = size.AddComponent<UIScrollBar>();
        GameObject background = Toggle("Audio_BJ", setMenu);
        background.AddComponent<Music_BJ>().Audio_BJ = background;
        GameObject effects = Toggle("Audio_TeXiao", setMenu);
        effects.AddComponent<Music_TeXiao>().Audio_TeXiao = effects;
        GameObject delete = Obj("Delete_JiLv", setMenu);
        Delete_JiLv records = delete.AddComponent<Delete_JiLv>();
        records.MaxMi_Lable = Label("MaxMi_Lable", setMenu, PlayerPrefs.GetInt("Max_Mi").ToString());
        records.MaxScore_Lable = Label("MaxScore_Lable", setMenu, PlayerPrefs.GetInt("MaxScore").ToString());
        Click(delete, records.DeleteJiLv);

        GameObject messageExit = Obj("Message_Menu_Exit", messageMenu);
        Click(messageExit, messageExit.AddComponent<Message_Menu_Exit>().MessageMenuExit);
        Music();
    }

    static void Upgrades()
    {
        GameObject runner = Obj("Runner");
        runner.AddComponent<Animator>().Play("Run");
        Player_Move_Animator intro = runner.AddComponent<Player_Move_Animator>();
        intro.PC_Play_TiShi = Panel("PC_TiShi", null);
        intro.Android_Play_TiShi = Panel("Android_TiShi", null);
        Obj("Camera", null, 0, 3, -6).AddComponent<Player_Move_Animator1>();
        Floor_Move road = Obj("Floor_Move").AddComponent<Floor_Move>();
        road.Floor = Tile();
        road.Floor_Parent = Obj("Floor_Parent").transform;
        road.Player_Position = runner.transform;

        GameObject ui = Obj("UI Root");
        ui.AddComponent<All_GKDingYi>();
        ui.AddComponent<All_Coin>().All_JinBi_Lable = Label("All_JinBi_Lable", ui);
        GameObject upgrade = Obj("ShengJi", ui);
        ShengJi shop = upgrade.AddComponent<ShengJi>();
        shop.ShengJi_Coin = Label("ShengJi_Coin", ui);
        shop.Player_DengJi = Label("Player_DengJi", ui);
        shop.UISlider_XiCoin_Num = Obj("UISlider_XiCoin_Num", ui).AddComponent<UISlider>();
        shop.UISlider_FanBei_Num = Obj("UISlider_FanBei_Num", ui).AddComponent<UISlider>();
        shop.UISlider_JiaJump_Num = Obj("UISlider_JiaJump_Num", ui).AddComponent<UISlider>();
        shop.UISlider_WuDi_Num = Obj("UISlider_WuDi_Num", ui).AddComponent<UISlider>();
        Click(upgrade, shop.PlayerShengJi);
        foreach (string name in new[] { "XiCoin_Time_Num", "FanBei_Time_Num", "JiaJump_Time_Num", "WuDi_Time_Num" })
        {
            GameObject time = Obj(name, ui);
            time.AddComponent<SHOW_DaoJU_Time>().GongYong_Lable = time.AddComponent<UILabel>();
        }
        GameObject start = Obj("Start_Game", ui);
        Click(start, start.AddComponent<Start_Game>().StartGame);
        Music();
    }

    /// <summary>Map_2, the tutorial, or Map_3, the endless run.</summary>
    static void Run(bool endless)
    {
        GameObject player = Obj("Player", null, 0, 0, -3);
        player.tag = "Player";
        Player_Move move = player.AddComponent<Player_Move>();
        move.Player_Char = player.AddComponent<CharacterController>();
        move.Player_Char.center = new Vector3(0, 0.5f, 0);
        move.Player_Anim = player.AddComponent<Animator>();
        move.Player_Anim.Play("Run");
        move.TeXiao_Source = player.AddComponent<AudioSource>();
        move.Sound = new[] { Clip("Jump") };
        Obj("Player_Posit", player, 0, 0.5f, 0);
        Camera_Parent camera = Obj("Camera_Parent", null, 0, 0, -3).AddComponent<Camera_Parent>();
        camera.Player_Parent = player.transform;
        camera.Player_Position = player.transform;

        Floor_Create road = Obj("Floor_Create").AddComponent<Floor_Create>();
        road.Floor = Tile();
        road.Floor_Parent = Obj("Floor_Parent").transform;
        road.DaoJu_Parent = Obj("DaoJu_Parent").transform;
        road.Player_Position = player.transform;
        road.DaoJu_List = endless ? Pickups() : new Transform[0];

        GameObject ui = Obj("UI Root");
        All_GKDingYi hud = ui.AddComponent<All_GKDingYi>();
        hud.Coin_Lable = Label("Coin_Lable", ui, "0");
        hud.Mi_Lable = Label("Mi_Lable", ui, "0");
        hud.Player_m_Position = player.transform;
        TweenColor[] colors = new TweenColor[4];
        hud.JiaJump_GameObject = Icon("JiaJump", ui, colors, 0);
        hud.XiCoin_GameObject = Icon("XiCoin", ui, colors, 1);
        hud.FanBei_GameObject = Icon("FanBei", ui, colors, 2);
        hud.WuDi_GameObject = Icon("WuDi", ui, colors, 3);
        hud.JiaJump_Lable = Label("JiaJump_Lable", hud.JiaJump_GameObject);
        hud.XiCoin_Lable = Label("XiCoin_Lable", hud.XiCoin_GameObject);
        hud.FanBei_Lable = Label("FanBei_Lable", hud.FanBei_GameObject);
        hud.WuDi_Lable = Label("WuDi_Lable", hud.WuDi_GameObject);
        hud.JiaJump_Effect = Effect("JiaJump_Effect");
        hud.XiCoin_Effect = Effect("XiCoin_Effect");
        hud.FanBei_Effect = Effect("FanBei_Effect");
        hud.WuDi_Effect = Effect("WuDi_Effect");
        hud.Coin_Effect = Effect("Coin_Effect");
        ui.AddComponent<DaoJu_Color>().Daoju_TweenColor = colors;

        Audio over = Obj("Over_Audio").AddComponent<Audio>();
        over.TeXiao_Source = over.gameObject.AddComponent<AudioSource>();
        over.Sound = new[] { Clip("Jump"), Clip("Coin"), Clip("Game_Over") };
        GameObject panel = Panel("Over_Panel", ui);
        ui.AddComponent<Over_UI>().OverUI = panel;
        panel.AddComponent<DangQianMi>().DangQianMi_Lable = Label("DangQianMi_Lable", panel);
        panel.AddComponent<DangQianScore>().DangQianScore_Lable = Label("DangQianScore_Lable", panel);
        panel.AddComponent<MaxMi>().MaxMi_Lable = Label("MaxMi_Lable", panel);
        panel.AddComponent<MaxScore>().MaxScore_Lable = Label("MaxScore_Lable", panel);
        GameObject menu = Obj("FanHui_Map0", panel);
        Click(menu, menu.AddComponent<FanHui_Map0>().FanHuiMap0);
        GameObject again = Obj("FanHui_Map1", panel);
        Click(again, again.AddComponent<FanHui_Map1>().FanHuiMap1);
        Obj("Coin_AudioSource").AddComponent<AudioSource>();
        Obj("DaoJu_AudioSource").AddComponent<AudioSource>();
        Music();
        if (!endless) Tutorial(ui);
    }

    /// <summary>Each lesson's box, then what it teaches to pass: steer right round a block, back left, jump a low block, roll under a bar.</summary>
    static void Tutorial(GameObject ui)
    {
        Lesson("TiShi_Box_1", 10).AddComponent<TiShi_Box_1>().TiShi = new[] { Prompt("TiShi_1", ui, "Press D or swipe right to change lane") };
        Block(null, 0, 16);
        Coin(null, 2.2f, 17);
        Coin(null, 2.2f, 19);
        Lesson("TiShi_Box_2", 26).AddComponent<TiShi_Box_2>().TiShi = new[] { Prompt("TiShi_2", ui, "Press A or swipe left to change lane") };
        Block(null, 2.2f, 32);
        Coin(null, 0, 33);
        Lesson("TiShi_Box_3", 42).AddComponent<TiShi_Box_3>().TiShi = new[] { Prompt("TiShi_3", ui, "Press W or swipe up to jump") };
        Block(null, 0, 44.5f);
        Lesson("TiShi_Box_4", 56).AddComponent<TiShi_Box_4>().TiShi = new[] { Prompt("TiShi_4", ui, "Press S or swipe down to roll") };
        Bar(null, 57.5f);
        Coin(null, 0, 62);
        Lesson("TiShi_Box_5", 68).AddComponent<TiShi_Box_5>();
    }

    /// <summary>Floor_Create's ten pickups: coins and the four power-ups in the middle lane, then obstacles.</summary>
    static Transform[] Pickups()
    {
        GameObject[] list = new GameObject[10];
        list[0] = Pickup("Coins");
        Coins(list[0], 0);
        list[1] = Cube("Cube_JiaJump");
        list[2] = Cube("Cube_XiCion");
        list[3] = Cube("Cube_FanBei");
        list[4] = Cube("Cube_WuDi");
        list[5] = Pickup("Bar");
        Bar(list[5], 4);
        Coins(list[5], 0);
        list[6] = Pickup("Block");
        Block(list[6], 0, 4);
        Coins(list[6], -2.2f);
        list[7] = Pickup("Car");
        Car(list[7], 0);
        list[8] = Pickup("Blocks");
        Block(list[8], -2.2f, 4);
        Block(list[8], 2.2f, 4);
        Coins(list[8], 0);
        list[9] = Pickup("Cars");
        Car(list[9], -2.2f);
        Car(list[9], 2.2f);
        return Array.ConvertAll(list, Prefab);
    }

    static GameObject Pickup(string name)
    {
        GameObject root = Obj(name);
        root.AddComponent<DaoJu_Delete>();
        return root;
    }

    static GameObject Cube(string tag)
    {
        GameObject cube = Pickup(tag);
        cube.tag = tag;
        Box(cube, 1, 1, 1);
        cube.AddComponent<Cube_Box>().Sound_DaoJu = new[] { Clip("DaoJu") };
        return cube;
    }

    static void Coins(GameObject parent, float x)
    {
        for (int z = 8; z < 18; z += 2) Coin(parent, x, z);
    }

    static void Coin(GameObject parent, float x, float z)
    {
        GameObject coin = Obj("Coin", parent, x, 0, z);
        Box(coin, 1, 1, 1);
        coin.AddComponent<Coin_Box>().Sound_Coin = new[] { Clip("Coin") };
    }

    /// <summary>A bar across the road, higher than a jump: only a roll passes it.</summary>
    static void Bar(GameObject parent, float z)
    {
        Box(Obj("Bar", parent, 0, 0, z), 7, 2, 1).gameObject.AddComponent<Board_Box>();
    }

    /// <summary>A low block in one lane: a jump clears it.</summary>
    static void Block(GameObject parent, float x, float z)
    {
        Box(Obj("Block", parent, x, 0, z), 2, 0.3f, 1).gameObject.AddComponent<No_Board_Box>();
    }

    static void Car(GameObject parent, float x)
    {
        GameObject car = Obj("Car", parent, x, 0, 4);
        car.tag = "Car";
        Box(car, 2, 1.5f, 4);
        car.AddComponent<No_Board_Box>().Car_YuZhiTi = Obj("Car_Body", car);
    }

    static GameObject Lesson(string name, float z)
    {
        return Box(Obj(name, null, 0, 0, z), 7, 2, 1).gameObject;
    }

    static GameObject Prompt(string name, GameObject ui, string text)
    {
        GameObject prompt = Panel(name, ui);
        Label(name + "_Text", prompt, text);
        return prompt;
    }

    static GameObject Icon(string name, GameObject ui, TweenColor[] colors, int index)
    {
        GameObject icon = Panel(name, ui);
        colors[index] = icon.AddComponent<TweenColor>();
        return icon;
    }

    static GameObject Effect(string name)
    {
        GameObject effect = Obj(name);
        effect.AddComponent<ParticleSystem>();
        return effect;
    }

    static GameObject Tile()
    {
        return Prefab(Obj("Floor")).gameObject;
    }

    static Transform Prefab(GameObject go)
    {
        Engine.Prefab(go);
        return go.transform;
    }

    static void Music()
    {
        AudioSource source = Obj("Music").AddComponent<AudioSource>();
        source.clip = Clip("BJ_Music");
        source.gameObject.AddComponent<BJ_Audio>().Source_BJ = source;
        source.Play();
    }

    static GameObject Toggle(string name, GameObject parent)
    {
        GameObject toggle = Obj(name, parent);
        TweenAlpha tween = toggle.AddComponent<TweenAlpha>();
        Click(toggle, () => tween.to = 1 - tween.to);
        return toggle;
    }

    static void Click(GameObject go, Action handler)
    {
        go.AddComponent<Button>().Click = handler;
    }

    /// <summary>A panel, prompt or icon: hidden at first, and its showing printed.</summary>
    static GameObject Panel(string name, GameObject parent)
    {
        GameObject panel = Obj(name, parent);
        panel.SetActive(false);
        Shown.Add(panel);
        return panel;
    }

    static UILabel Label(string name, GameObject parent, string text = "")
    {
        UILabel label = Obj(name, parent).AddComponent<UILabel>();
        label.text = text;
        return label;
    }

    static Collider Box(GameObject go, float width, float height, float depth)
    {
        Collider box = go.AddComponent<Collider>();
        box.center = new Vector3(0, height / 2, 0);
        box.size = new Vector3(width, height, depth);
        box.isTrigger = true;
        return box;
    }

    static AudioClip Clip(string name)
    {
        return new AudioClip { name = name };
    }

    static GameObject Obj(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0)
    {
        GameObject go = new GameObject(name);
        if (parent != null) go.transform.parent = parent.transform;
        go.transform.localPosition = new Vector3(x, y, z);
        return go;
    }

    static void Inventory()
    {
        InvDatabase database = Obj("Database").AddComponent<InvDatabase>();
        database.items.Add(Item(1, "Sword", InvBaseItem.Slot.Weapon, 1, 10));
        database.items.Add(Item(2, "Shield", InvBaseItem.Slot.Shield, 3, 8));
        database.items.Add(Item(3, "Helmet", InvBaseItem.Slot.Head, 2, 5));
        database.items.Add(Item(4, "Axe", InvBaseItem.Slot.Weapon, 4, 12));
        GameObject hero = Obj("Hero");
        InvEquipment equipment = hero.AddComponent<InvEquipment>();
        hero.AddComponent<EquipItems>().itemIDs = new[] { 1, 2, 99 };
        Obj("RightHand", hero).AddComponent<InvAttachmentPoint>().slot = InvBaseItem.Slot.Weapon;
        Obj("LeftHand", hero).AddComponent<InvAttachmentPoint>().slot = InvBaseItem.Slot.Shield;
        Obj("Head", hero).AddComponent<InvAttachmentPoint>().slot = InvBaseItem.Slot.Head;
        Obj("Random_Button").AddComponent<EquipRandomItem>().equipment = equipment;

        GameObject ui = Obj("UI Root");
        foreach (InvBaseItem.Slot slot in new[] { InvBaseItem.Slot.Weapon, InvBaseItem.Slot.Shield, InvBaseItem.Slot.Head })
        {
            GameObject go = Obj(slot + "_Slot", ui);
            UIEquipmentSlot shown = go.AddComponent<UIEquipmentSlot>();
            shown.equipment = equipment;
            shown.slot = slot;
            shown.label = go.AddComponent<UILabel>();
        }
        UIItemStorage bag = Obj("Bag", ui).AddComponent<UIItemStorage>();
        bag.maxItemCount = 4;
        bag.Replace(0, new InvGameItem(3, database.items[2]) { itemLevel = 2 });
        bag.Replace(1, new InvGameItem(4, database.items[3]) { itemLevel = 4 });
        for (int i = 0; i < bag.maxItemCount; i++)
        {
            GameObject go = Obj("Bag_Slot_" + i, ui);
            UIStorageSlot place = go.AddComponent<UIStorageSlot>();
            place.storage = bag;
            place.slot = i;
            place.label = go.AddComponent<UILabel>();
        }
    }

    static InvBaseItem Item(int id, string name, InvBaseItem.Slot slot, int minLevel, int maxLevel)
    {
        return new InvBaseItem { id = id, name = name, slot = slot, minItemLevel = minLevel, maxItemLevel = maxLevel, attachment = Prefab(Obj(name + "_Model")).gameObject };
    }
}
