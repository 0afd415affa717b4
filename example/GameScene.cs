/*
 * Builds the game's whole object tree in code, the way a scene file would describe it. Helpers
 * create the objects: Node makes a plain object, Texture a touchable picture, Button a pulsing
 * button and Grid a row of catalogue items. Each panel method builds one screen under the
 * navigation root and wires its scripts' fields to the objects they use. Build keeps every root
 * but the painter inactive until all wiring is done, then activates them. The painter component is
 * held in a static field because the decoration panel needs it later.
 */
using System.Collections.Generic;
using System.Reflection;
using unitycoder_MobilePaint;
using UnityEngine;
using GameState = GameNavigationController.GameState;

/// <summary>
/// The game's scene, as the editor would hold it: every object, component, tag and wired field
/// that the scripts read, with blank placeholder art (named after its Resources path) and blank
/// sound clips (named after their field). Engine scenes are not written as files: this code is the
/// scene.
/// </summary>
public static class GameScene
{
    /// <summary>
    /// Set by Build before any panel method runs; HandDecoration reads it to give the nail editor
    /// the painter's object and UITexture.
    /// </summary>
    static MobilePaint paint;

    /// <summary>
    /// Builds every root object inactive, wires it, then activates them in order, as a scene load
    /// does, so each Awake sees its wired fields.
    /// </summary>
    public static void Build()
    {
        // This root is created active, unlike the roots after it, so the activation loop at the
        // end finds it already on.
        GameObject painter = Node(null, "MobilePaint");
        painter.AddComponent<UITexture>();
        paint = painter.AddComponent<MobilePaint>();

        GameObject managerObject = Node(null, "GameManager", "GameManager", false);
        GameManager manager = managerObject.AddComponent<GameManager>();
        manager.mobilePaint = paint;
        // Thirty-two polish colours shading from blue to red: k = 0 gives (0, 0.5, 1), k = 16
        // gives about (0.52, 0.5, 0.48) and k = 31 gives (1, 0.5, 0).
        manager.nailPolishColor = new Color[32];
        for (int k = 0; k < 32; k++)
            manager.nailPolishColor[k] = new Color(k / 31f, 0.5f, 1f - k / 31f);

        GameObject soundObject = Node(null, "SoundManager", active: false);
        SoundManager sound = soundObject.AddComponent<SoundManager>();
        sound.inGameLoopAudioSource = Node(soundObject, "InGameLoop").AddComponent<AudioSource>();
        // GetFields with no flags returns public fields only, so every public AudioClip field gets
        // a blank clip named after it; fields of other types are left alone.
        foreach (FieldInfo field in typeof(SoundManager).GetFields())
            if (field.FieldType == typeof(AudioClip))
                field.SetValue(sound, new AudioClip { name = field.Name });

        Node(null, "InAppPurchases", active: false).AddComponent<InAppPurchases>();
        Node(null, "AdvertisementManager", active: false).AddComponent<AdvertisementManager>();
        GameObject shine = Node(null, "EmitShineParticles", active: false);
        // Each emitter script is given the ParticleEmitter on its own object.
        shine.AddComponent<EmitShineParticles>().particles = shine.AddComponent<ParticleEmitter>();
        GameObject celebration = Node(null, "EmitCelebrationParticle", active: false);
        celebration.AddComponent<EmitCelebrationParticle>().particles = celebration.AddComponent<ParticleEmitter>();

        GameObject navigation = Node(null, "GameNavigationController", active: false);
        // One panel per navigation state, in this order; Store is a bare BasePanel with no
        // children.
        navigation.AddComponent<GameNavigationController>().panels = new[]
        {
            MainMenu(navigation), SelectionScene(navigation), HandWash(navigation), HandDecoration(navigation),
            PlayPanel(navigation), Plain(navigation, GameState.Store), WatchVideo(navigation), Congratz(navigation),
            TryLater(navigation), DailyBonus(navigation),
        };

        // Works on a copy of the roots so the loop covers only the roots present now, even if an
        // object's activation adds more roots.
        foreach (Transform root in new List<Transform>(Engine.Roots))
            root.gameObject.SetActive(true);
    }

    /// <summary>
    /// Sets the tag and the active flag before parenting. A child made active under an inactive
    /// parent stays off in the hierarchy until its parent is activated.
    /// </summary>
    static GameObject Node(GameObject parent, string name, string tag = "Untagged", bool active = true)
    {
        GameObject node = new GameObject(name);
        node.tag = tag;
        node.SetActive(active);
        if (parent != null)
            node.transform.parent = parent.transform;
        return node;
    }

    /// <summary>
    /// A widget that can be touched: a UITexture with a collider, showing the art at that path.
    /// </summary>
    static UITexture Texture(GameObject parent, string name, string art = null, float alpha = 1f, string tag = "Untagged", bool active = true)
    {
        // The BoxCollider is what lets the widget receive touches and trigger contacts. When art
        // is null the UITexture is left with no texture.
        GameObject node = Node(parent, name, tag, active);
        node.AddComponent<BoxCollider>();
        UITexture texture = node.AddComponent<UITexture>();
        texture.alpha = alpha;
        if (art != null)
            texture.mainTexture = Resources.Load<Texture>(art);
        return texture;
    }

    /// <summary>
    /// A button that pulses while it is enabled.
    /// </summary>
    static GameObject Button(GameObject parent, string name, bool isEnabled = true, bool active = true)
    {
        GameObject button = Node(parent, name, active: active);
        button.AddComponent<BoxCollider>();
        // The TweenScale's enabled flag follows isEnabled, so only buttons that start enabled
        // pulse.
        button.AddComponent<UIButton>().isEnabled = isEnabled;
        button.AddComponent<TweenScale>().enabled = isEnabled;
        return button;
    }

    /// <summary>
    /// Every button made here starts enabled and active.
    /// </summary>
    static GameObject[] Buttons(GameObject parent, params string[] names)
    {
        GameObject[] buttons = new GameObject[names.Length];
        for (int k = 0; k < names.Length; k++)
            buttons[k] = Button(parent, names[k]);
        return buttons;
    }

    /// <summary>
    /// Numbered names such as Names("Ring", 1, 3) giving Ring1, Ring2 and Ring3; with an empty
    /// prefix, Names("", 0, 32) gives "0" through "31".
    /// </summary>
    static string[] Names(string prefix, int first, int count)
    {
        string[] names = new string[count];
        for (int k = 0; k < count; k++)
            names[k] = prefix + (first + k);
        return names;
    }

    /// <summary>
    /// A grid's items in the catalogue's order; child 0 of each locked kind of item is its lock.
    /// </summary>
    static GameObject[] Grid(GameObject view, string[] items, string art, bool locks = true)
    {
        // Each slot is named after its item and shows the art at art/item, for example
        // "Rings/Ring3". It gets a UIButton so it can be tapped.
        GameObject[] slots = new GameObject[items.Length];
        for (int k = 0; k < items.Length; k++)
        {
            slots[k] = Texture(view, items[k], art + "/" + items[k]).gameObject;
            slots[k].AddComponent<UIButton>();
            // The Lock node is the first child created under the slot, which makes it child 0;
            // grids built with locks false have no such child.
            if (locks)
                Node(slots[k], "Lock");
        }
        return slots;
    }

    static GameObject Panel<T>(GameObject navigation, GameState state) where T : BasePanel
    {
        // The panel object is named after the state's enum name and starts inactive under the
        // navigation root.
        GameObject panel = Node(navigation, state.ToString(), active: false);
        panel.AddComponent<T>();
        return panel;
    }

    static GameObject Plain(GameObject navigation, GameState state)
    {
        return Panel<BasePanel>(navigation, state);
    }

    static GameObject MainMenu(GameObject navigation)
    {
        GameObject panel = Plain(navigation, GameState.MainMenu);
        Buttons(panel, "PlayButton");
        return panel;
    }

    static GameObject SelectionScene(GameObject navigation)
    {
        GameObject panel = Plain(navigation, GameState.SelectionScene);
        Buttons(panel, "HandSpaButton", "BodySpaButton");
        return panel;
    }

    static GameObject HandWash(GameObject navigation)
    {
        // Hand-wash screen: a hand with dirt, foam, water-drop and cream layers. The foam, drops
        // and cream start fully transparent and carry tags the tools can look them up by.
        GameObject root = Panel<HandWashPanel>(navigation, GameState.HandWashPanel);
        HandWashPanel panel = root.GetComponent<HandWashPanel>();
        panel.hand = Texture(root, "Hand");
        UITexture dirt = Texture(panel.hand.gameObject, "Dirt");
        UITexture foam = Texture(panel.hand.gameObject, "Foam", alpha: 0f, tag: "Soap");
        UITexture drops = Texture(panel.hand.gameObject, "WaterDrops", alpha: 0f, tag: "WaterDrops");
        Texture(panel.hand.gameObject, "Cream", alpha: 0f, tag: "Cream");
        // This button gets a second UITexture besides its collider, showing the first skin's art.
        Button(root, "SkinButton").AddComponent<UITexture>().mainTexture = Resources.Load<Texture>("PedicureSelectHandSkins/1");
        panel.progressBar = Node(root, "ProgressBar", active: false);
        panel.progressBar.AddComponent<UIProgressBar>();
        panel.nextButton = Button(root, "NextButton", active: false);

        // The four washing steps. For each one the table gets a pulsing holder with a button, and
        // the Tools node gets an inactive on-screen copy of the tool.
        string[] steps = { "Soap", "Shower", "Towel", "Cream" };
        GameObject table = Node(root, "Table");
        GameObject tools = Node(root, "Tools");
        panel.tableItems = new GameObject[4];
        panel.screenItems = new GameObject[4];
        for (int k = 0; k < 4; k++)
        {
            GameObject holder = Node(table, steps[k]);
            holder.AddComponent<TweenScale>();
            panel.tableItems[k] = Button(holder, "Button");
            // tableItems[k] and screenItems[k] belong to the same step, so index k pairs each
            // table button with its on-screen tool.
            panel.screenItems[k] = Node(tools, steps[k], active: false);
            panel.screenItems[k].AddComponent<UITexture>();
            // The tool is tagged with the step plus "OnScreen", for example "SoapOnScreen".
            UITexture toolTexture = Texture(panel.screenItems[k], "Tool", tag: steps[k] + "OnScreen");
            ApplyWashingMAterial tool = toolTexture.gameObject.AddComponent<ApplyWashingMAterial>();
            // All four tools share the same foam, drops and dirt textures and the same progress
            // bar, so every step acts on one set of layers.
            tool.soaptexture = foam;
            tool.WaterDropsTexture = drops;
            tool.DirtTexture = dirt;
            tool.progressBar = panel.progressBar;
            Node(toolTexture.gameObject, "Spray").AddComponent<EllipsoidParticleEmitter>();
        }
        return root;
    }

    static GameObject HandDecoration(GameObject navigation)
    {
        GameObject root = Panel<HandDecorationPanel>(navigation, GameState.HandDecorationPanel);
        HandDecorationPanel panel = root.GetComponent<HandDecorationPanel>();
        // Everything of the decoration screen except the isolated-finger editor sits under this
        // node, which is also handed to the editor as handDecorationPanel.
        GameObject main = Node(root, "CompletePanelThings");
        panel.CompletePanelThings = main;
        panel.nailPainter = paint;
        panel.screenTextures = new[] { Texture(main, "Background") };
        panel.hand = Texture(main, "Hand");

        GameObject nails = Node(main, "Nails");
        panel.NailTexture = new UITexture[5];
        panel.PattrenTexture = new UITexture[5];
        panel.shadowContainer = new UITexture[5];
        panel.highlightsContainer = new UITexture[5];
        panel.gemParent = new GameObject[5];
        for (int n = 0; n < 5; n++)
        {
            // Each nail has its own UIPanel and stacked Polish, Pattern, Shadow and HighLights
            // layers plus a Gems node; only the polish layer has art.
            GameObject nail = Node(nails, "Nail" + n);
            nail.AddComponent<UIPanel>();
            panel.NailTexture[n] = Texture(nail, "Polish", "Nails/Nail");
            panel.PattrenTexture[n] = Texture(nail, "Pattern");
            panel.shadowContainer[n] = Texture(nail, "Shadow");
            panel.highlightsContainer[n] = Texture(nail, "HighLights");
            panel.gemParent[n] = Node(nail, "Gems");
            Node(panel.gemParent[n], "GemContainer");
        }
        // nailContainer is the same array object as NailTexture, so an element changed through one
        // field is seen through the other.
        panel.nailContainer = panel.NailTexture;
        GameObject fingers = Node(main, "Fingers");
        panel.fingerContainer = new UITexture[4];
        // Four finger textures against five nails; the arrays are indexed separately.
        for (int f = 0; f < 4; f++)
            panel.fingerContainer[f] = Texture(fingers, "Finger" + f);
        // The finger guide starts hidden and the nail guide starts shown.
        panel.guid = Node(main, "FingerGuide", active: false);
        panel.nailsGuid = Node(main, "NailGuide");

        GameObject menu = Node(main, "Menu");
        Buttons(menu, "NailsButton", "RingsButton", "BackgroundsButton", "RemoveRingsButton");
        GameObject grid = Node(main, "ItemGrid", active: false);
        Button(grid, "CloseButton");
        // Sub-view order matters to the grid fields below: 0 NailShapes, 1 Skins, 2 Rings, 3
        // Backgrounds. Skins gets no grid items here.
        panel.SubScrollViews = new[] { Node(grid, "NailShapes"), Node(grid, "Skins"), Node(grid, "Rings"), Node(grid, "Backgrounds") };
        panel.nailsInGrid = Grid(panel.SubScrollViews[0], Names("NailShape", 1, 6), "NailShapes");
        panel.ringsInGrid = Grid(panel.SubScrollViews[2], Names("Ring", 1, 9), "Rings");
        // Background slots are built without Lock children.
        panel.backgroundsInGrid = Grid(panel.SubScrollViews[3], Names("Background", 1, 6), "Backgrounds", false);
        GameObject skin = Button(main, "SkinButton");
        panel.skinSelection = skin;
        skin.AddComponent<UITexture>();
        GameObject next = Button(main, "NextButton");
        // The menu, the item grid, the skin button and the next button are gathered here; the same
        // next button is also given to the editor below.
        panel.itemsToTurnOff = new[] { menu, grid, skin, next };
        panel.photoPanel = Node(main, "PhotoPanel", active: false);
        Buttons(panel.photoPanel, "ShareButton", "MoreGamesButton", "HomeButton", "NextPanelButton", "PlayButton");

        // The isolated-finger editor starts inactive. Its fields point back into the main screen
        // and to the painter built first in Build.
        GameObject scene = Node(root, "IsolatedFingerScene", active: false);
        panel.isolatedFingerScene = scene;
        IsolatedFingerPanel editor = scene.AddComponent<IsolatedFingerPanel>();
        editor.currentPanel = scene;
        editor.handDecorationPanel = main;
        editor.NextButton = next;
        editor.mobilepaint = paint.gameObject;
        editor.nailPanelTexture = paint.GetComponent<UITexture>();
        editor.fingerTexture = Texture(scene, "Finger");
        GameObject nailPanel = Node(scene, "Nail");
        // The decoration panel's paintNailPanel is the UIPanel on the editor's Nail node, so both
        // scripts hold the same panel.
        panel.paintNailPanel = nailPanel.AddComponent<UIPanel>();
        editor.nailPanel = nailPanel;
        editor.Pattren = Texture(nailPanel, "Pattern");
        // The editor's screenTextures holds only its pattern layer.
        editor.screenTextures = new[] { editor.Pattren };
        editor.gemContainerParent = Node(nailPanel, "Gems");
        editor.preview = Texture(scene, "Preview");
        editor.gem = Texture(scene, "Gem", active: false).gameObject;
        editor.gem.AddComponent<UIButton>();
        // Expand, contract and rotate controls for a placed gem, hidden until shown.
        editor.panningObject = Node(scene, "PanningControls", active: false);
        Node(editor.panningObject, "Expand").AddComponent<ApplyExpand>();
        Node(editor.panningObject, "Contract").AddComponent<ApplyContration>();
        Node(editor.panningObject, "TurnLeft").AddComponent<ApplyLeftRotation>();
        Node(editor.panningObject, "TurnRight").AddComponent<ApplyRightRotation>();
        Buttons(editor.panningObject, "DeleteButton");
        Buttons(Node(scene, "Menu"), "ColorsButton", "ColorsReversedButton", "GemsButton", "PatternsButton", "RemovePatternButton", "ApplyOneButton", "ApplyAllButton");
        editor.itemGridPanel = Node(scene, "ItemGrid", active: false);
        // itemGrid and itemGridPanel name the same object.
        editor.itemGrid = editor.itemGridPanel;
        Button(editor.itemGrid, "CloseButton");
        editor.SubScrollViews = new[] { Node(editor.itemGrid, "Colors"), Node(editor.itemGrid, "Gems"), Node(editor.itemGrid, "Pattrens"), Node(editor.itemGrid, "ColorsReversed") };
        // Colour slots 0 to 31 use the art "Colors/0" to "Colors/31", the same paths the colors
        // array loads below. Pattern slots are Pattren1 to Pattren24, and gem slots have no locks.
        editor.nailsColorInGrid = Grid(editor.SubScrollViews[0], Names("", 0, 32), "Colors");
        editor.gemsInGrid = Grid(editor.SubScrollViews[1], Names("Gem", 1, 6), "Gems", false);
        editor.patternsInGrid = Grid(editor.SubScrollViews[2], Names("Pattren", 1, 24), "Pattrens");
        editor.nailsColorInGridReversed = Grid(editor.SubScrollViews[3], Names("", 0, 32), "ColorsReversed");
        // One texture per colour index, matching the 32 entries of GameManager.nailPolishColor.
        editor.colors = new Texture[32];
        for (int k = 0; k < 32; k++)
            editor.colors[k] = Resources.Load<Texture>("Colors/" + k);
        return root;
    }

    /// <summary>
    /// The spa screen: body wash, mask, hair removal, massage and tattoos. Each step's button
    /// pulses while it is the step's turn; tapping it shows the step's tool.
    /// </summary>
    static GameObject PlayPanel(GameObject navigation)
    {
        // Every step's button sits under Buttons. Soap, Scrub and HairRemoverLotion start enabled;
        // the rest start disabled, and Shower2 also starts inactive.
        GameObject root = Plain(navigation, GameState.playPanel);
        GameObject bar = Node(root, "ProgressBar");
        bar.AddComponent<UIProgressBar>();
        GameObject buttons = Node(root, "Buttons");
        GameObject soapButton = Button(buttons, "SoapButton");
        GameObject showerButton = Button(buttons, "ShowerButton", false);
        GameObject towelButton = Button(buttons, "TowelButton", false);
        GameObject waxStripButton = Button(buttons, "WaxStripButton", false);
        GameObject scrubButton = Button(buttons, "ScrubButton");
        GameObject spongeButton = Button(buttons, "SpongeButton", false);
        GameObject lotionButton = Button(buttons, "LotionButton", false);
        GameObject hairRemoverButton = Button(buttons, "HairRemoverLotionButton");
        GameObject eraserButton = Button(buttons, "EraserButton", false);
        GameObject pimpleButton = Button(buttons, "PimplePopperButton", false);
        GameObject shower2Button = Button(buttons, "Shower2Button", false, false);
        GameObject towel2Button = Button(buttons, "Towel2Button", false);
        GameObject gestures = Node(root, "Gestures");

        // Body layers are tagged with lower-case names such as "soap" and "waterDrops", which are
        // different tag strings from the hand-wash panel's "Soap" and "WaterDrops".
        GameObject body = Node(root, "Body");
        UITexture dirt = Texture(body, "Dirt");
        Texture(body, "Foam", alpha: 0f, tag: "soap");
        Texture(body, "WaterDrops", alpha: 0f, tag: "waterDrops");
        Texture(body, "Mask", alpha: 0f, tag: "mudmask");
        UITexture deadSkin = Texture(body, "DeadSkin");
        Texture(body, "Lotion", alpha: 0f, tag: "lotion");
        // The leg layers: hair-remover lotion, hair, water drops and five pimples, all five tagged
        // "pimple".
        GameObject legs = Node(root, "Legs");
        UITexture hairLotion = Texture(legs, "HairRemoverLotion", alpha: 0f, tag: "HairRemoverLotion");
        Texture(legs, "Hair", tag: "hair1");
        UITexture legDrops = Texture(legs, "WaterDrops", alpha: 0f, tag: "waterDrops");
        for (int k = 1; k <= 5; k++)
            Texture(legs, "Pimple" + k, tag: "pimple");

        // Each tool below starts inactive. It is wired with the button it belongs to, the next
        // button in its chain and its own gesture node under Gestures.
        Soap soap = Texture(root, "Soap", active: false).gameObject.AddComponent<Soap>();
        soap.soapButton = soapButton;
        soap.showerButton = showerButton;
        soap.soapParticles = Node(soap.gameObject, "Bubbles").AddComponent<EllipsoidParticleEmitter>();
        soap.soapGesture = Node(gestures, "Soap");
        soap.bodysoapObject = Texture(body, "BodySoap").gameObject;
        // Soap, shower, towel, scrub, lotion and hair remover share this one progress bar; the
        // sponge, eraser and pimple popper get none.
        soap.progressBar = bar;

        GameObject showerHead = Texture(root, "ShowerHead", active: false).gameObject;
        Shower shower = Texture(showerHead, "Shower").gameObject.AddComponent<Shower>();
        shower.showerParticles = Node(shower.gameObject, "Spray").AddComponent<EllipsoidParticleEmitter>();
        // The shower head's OnShowerPressed and the inner Shower script share one spray emitter.
        showerHead.AddComponent<OnShowerPressed>().showerParticles = shower.showerParticles;
        shower.dirt = dirt.gameObject;
        shower.towelButton = towelButton;
        shower.showerButton = showerButton;
        shower.towel2Button = towel2Button;
        shower.shower2Button = shower2Button;
        // The shower gets the legs' water-drop layer, not the body's.
        shower.waterDrops = legDrops.gameObject;
        shower.showerGesture = Node(gestures, "Shower");
        shower.hairRemovingLotion = hairLotion.gameObject;
        shower.progressBar = bar;

        Towel towel = Texture(root, "Towel", active: false).gameObject.AddComponent<Towel>();
        towel.next1 = Button(root, "Next1Button", active: false);
        towel.towelButton = towelButton;
        towel.waxStripButton = waxStripButton;
        towel.towel2Button = towel2Button;
        towel.next3Buttons = Node(root, "Next3Buttons", active: false);
        // The three follow-up buttons start hidden with their pulse switched off.
        towel.next3Buttons.AddComponent<TweenScale>().enabled = false;
        Buttons(towel.next3Buttons, "MaskButton", "MassageButton", "HomeButton");
        towel.towelGesture = Node(gestures, "Towel");
        towel.progressBar = bar;

        GameObject bottleHolder = Node(root, "SoapBottleHolder");
        bottleHolder.AddComponent<TweenRotation>().enabled = false;
        SoapBottle bottle = Texture(bottleHolder, "SoapBottle").gameObject.AddComponent<SoapBottle>();
        Node(bottle.gameObject, "Foam").AddComponent<EllipsoidParticleEmitter>();
        // The bottle's foam layer lives under Body and starts hidden.
        bottle.foam = Texture(body, "BottleFoam", active: false).gameObject;

        ApplyScrub scrub = Texture(root, "Scrub", active: false).gameObject.AddComponent<ApplyScrub>();
        scrub.scrubButton = scrubButton;
        scrub.spongueButton = spongeButton;
        scrub.scrubMaskGesture = Node(gestures, "Scrub");
        scrub.progressBar = bar;

        ApplySpongue sponge = Texture(root, "Sponge", active: false).gameObject.AddComponent<ApplySpongue>();
        sponge.spongueButton = spongeButton;
        sponge.lotionButton = lotionButton;
        sponge.deadSkin = deadSkin.gameObject;
        sponge.spongueGrid = Node(root, "SpongeGrid");
        sponge.gridbg = Node(root, "SpongeGridBackground");
        sponge.LotionGesture = Node(gestures, "Sponge");

        // The tattoo node and its button are built before the lotion, because the lotion is wired
        // with TattooButton as its next button.
        GameObject tattoo = Node(root, "Tattoo");
        TatooPanel tattooPanel = tattoo.AddComponent<TatooPanel>();
        GameObject tattooButton = Button(tattoo, "TattooButton", false);

        ApplyLotion lotion = Texture(Node(root, "LotionHolder", active: false), "Lotion").gameObject.AddComponent<ApplyLotion>();
        lotion.LotionButton = lotionButton;
        lotion.TattooButton = tattooButton;
        lotion.LotionObject = Texture(root, "LotionBottle").gameObject;
        lotion.LotionGesture = Node(gestures, "Lotion");
        lotion.progressBar = bar;

        HairRemoverLotion remover = Texture(root, "HairRemover", active: false).gameObject.AddComponent<HairRemoverLotion>();
        remover.hairRemoverLotionButton = hairRemoverButton;
        remover.EraserButton = eraserButton;
        remover.HairRemoverLotionGesture = Node(gestures, "HairRemover");
        remover.HairRemoverobject = Texture(root, "HairRemoverTube").gameObject;
        remover.progressBar = bar;

        ApplyEraser eraser = Texture(root, "Eraser", active: false).gameObject.AddComponent<ApplyEraser>();
        eraser.EraserButton = eraserButton;
        eraser.pimplePopperButton = pimpleButton;
        eraser.hairRemovingLotion = hairLotion.gameObject;
        eraser.EraserGesture = Node(gestures, "Eraser");
        eraser.eraserGrid = Node(root, "EraserGrid");
        eraser.gridbg = Node(root, "EraserGridBackground");

        // The pimple popper's next button is the Shower2 button, which starts both disabled and
        // inactive.
        pimplePoper popper = Texture(Node(root, "PimplePopperHolder", active: false), "PimplePopper").gameObject.AddComponent<pimplePoper>();
        popper.pimplepoper = popper.gameObject;
        popper.nextButton = shower2Button;
        popper.pimplePopperButton = pimpleButton;
        popper.pimplePoperGesture = Node(gestures, "PimplePopper");

        // Both tattoo-button fields hold the same TweenScale, the one Button added to the tattoo
        // button.
        tattooPanel.tattooBtn = tattooButton.GetComponent<TweenScale>();
        tattooPanel.onScreenTatooButton = tattooPanel.tattooBtn;
        tattooPanel.tatooButton = Texture(tattoo, "Current");
        Buttons(tattoo, "SizeUpButton", "SizeDownButton", "TurnLeftButton", "TurnRightButton", "DeleteButton");
        tattooPanel.tatooParent = Node(tattoo, "Stickers");
        // One hidden sticker object is the prefab for both tattoo grids, and both place their
        // copies under the same Stickers node.
        GameObject sticker = Texture(tattoo, "Sticker", active: false).gameObject;
        sticker.AddComponent<UIButton>();

        GameObject massageGrid = Node(tattoo, "MassageGrid", active: false);
        massageGrid.AddComponent<TattoGridPopup>();
        Button(massageGrid, "CloseButton");
        Tatoo massageTattoos = massageGrid.AddComponent<Tatoo>();
        massageTattoos.tatooPefab = sticker;
        massageTattoos.tatooParent = tattooPanel.tatooParent;
        massageTattoos.tatooButtonTexture = tattooPanel.tatooButton;
        massageTattoos.currenttatooPanel = tattooPanel;
        massageTattoos.tatooPopup = massageGrid;
        // Tattoo slots are named "1" to "12" with art "Tatto/1" to "Tatto/12". The massage grid
        // uses the Tatoo script and the leg grid uses Tattoo1.
        massageTattoos.tattooInGrid = Grid(massageGrid, Names("", 1, 12), "Tatto");

        GameObject legGrid = Node(tattoo, "LegGrid", active: false);
        legGrid.AddComponent<TattoGridPopup>();
        Button(legGrid, "CloseButton");
        Tattoo1 legTattoos = legGrid.AddComponent<Tattoo1>();
        legTattoos.tatooPefab = sticker;
        legTattoos.tatooParent = tattooPanel.tatooParent;
        legTattoos.tatooButtonTexture = tattooPanel.tatooButton;
        legTattoos.currenttatooPanel = tattooPanel;
        legTattoos.tatooPopup = legGrid;
        legTattoos.tattosInGrid = Grid(legGrid, Names("", 1, 12), "Tatto");
        // The tattoo panel's popup is the leg grid; the massage grid is reached through the
        // pressure stones' tattoGrid.
        tattooPanel.tatooPopup = legGrid;

        GameObject massage = Node(root, "Massage");
        GameObject timeBar = Node(massage, "Bar");
        timeBar.AddComponent<UIProgressBar>();
        // A trigger tagged "massagBarInc" next to the massage time bar.
        Texture(massage, "BarTrigger", tag: "massagBarInc");
        GameObject stones = Node(massage, "Stones", active: false);
        MassagHands1 hand1 = Texture(massage, "Hand1").gameObject.AddComponent<MassagHands1>();
        hand1.handTextures = new[] { Resources.Load<Texture>("MassageHands/1"), Resources.Load<Texture>("MassageHands/2"), Resources.Load<Texture>("MassageHands/3") };
        hand1.handTexture = hand1.GetComponent<UITexture>();
        hand1.gesture = Node(gestures, "Massage");
        hand1.gesture1 = Node(gestures, "Massage1");
        hand1.timeBar = timeBar;
        hand1.massageHand1 = hand1.gameObject;
        // Hand2 is created after Hand1 and then assigned to Hand1's massageHand2, so Hand1 is
        // wired with the second hand it hands over to.
        MassageHand2 hand2 = Texture(massage, "Hand2", active: false).gameObject.AddComponent<MassageHand2>();
        hand1.massageHand2 = hand2.gameObject;
        hand2.massageHand2 = hand2.gameObject;
        hand2.gesture = Node(gestures, "Massage2");
        hand2.timeBar = timeBar;
        hand2.pressureStones = stones;

        GameObject circles = Node(stones, "RedCircles");
        // Five hidden red circles in one array that every pressure stone shares.
        GameObject[] redCircles = new GameObject[5];
        for (int k = 0; k < 5; k++)
            redCircles[k] = Node(circles, "Circle" + (k + 1), active: false);
        GameObject stoneGesture = Node(gestures, "Stones");
        for (int k = 1; k <= 5; k++)
        {
            // Each stone sits under a draggable parent, with its tag "stone" plus its number.
            GameObject drag = Node(stones, "Stone" + k);
            drag.AddComponent<UIDragObject>();
            GameObject stone = Texture(drag, "Stone", tag: "stone" + k).gameObject;
            stone.AddComponent<TweenRotation>().enabled = false;
            PressureStones pressure = stone.AddComponent<PressureStones>();
            pressure.gesture = stoneGesture;
            pressure.timeBar = timeBar;
            pressure.pressureStones = stones;
            pressure.tattoGrid = massageGrid;
            pressure.redCircles = redCircles;
            // Its place is tagged "stonePlace" plus the number and laid out in a row: k = 1 sits
            // at (60, -120) and k = 5 at (300, -120). Places are children of Stones, not of the
            // drag nodes.
            Texture(stones, "Place" + k, tag: "stonePlace" + k).transform.localPosition = new Vector3(60f * k, -120f, 0f);
        }
        return root;
    }

    static GameObject WatchVideo(GameObject navigation)
    {
        GameObject root = Panel<WatchVideoPopup>(navigation, GameState.WatchVideoPopUp);
        WatchVideoPopup popup = root.GetComponent<WatchVideoPopup>();
        popup.itemToUnlockTexture = Texture(root, "Item");
        // The popup gets a picture of the item to unlock and a label for its name.
        popup.itemToUnloclText = Node(root, "Name").AddComponent<UILabel>();
        Buttons(root, "WatchVideoButton", "StoreButton", "UnlockEverythingButton", "CancelButton");
        return root;
    }

    static GameObject Congratz(GameObject navigation)
    {
        GameObject root = Panel<CongratzPopup>(navigation, GameState.CongratzPopUp);
        CongratzPopup popup = root.GetComponent<CongratzPopup>();
        popup.imageHolder = Texture(root, "Image");
        popup.imageName = Node(root, "Name").AddComponent<UILabel>();
        // The fade starts disabled.
        root.AddComponent<TweenAlpha>().enabled = false;
        return root;
    }

    static GameObject TryLater(GameObject navigation)
    {
        GameObject root = Panel<TryLaterVideoPopup>(navigation, GameState.TryLaterVideoPopUp);
        Buttons(root, "UnlockEverythingButton", "OKButton");
        return root;
    }

    static GameObject DailyBonus(GameObject navigation)
    {
        GameObject root = Panel<DailyBonusPopup>(navigation, GameState.DailyBonusPopUp);
        Buttons(root, "CloseButton");
        return root;
    }
}
