// Plays the engine's part for the scripts: builds each scene as plain GameObjects, starts it,
// and turns each word of the command line into one frame.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Name of the scene last built by Load; Print heads each report with it.
    /// </summary>
    static string sceneName;
    /// <summary>
    /// Objects of the current scene in creation order. Load replaces the list, so Frame and Print
    /// see only what Load built, not objects made on the fly such as the trigger collider in Frame.
    /// </summary>
    static List<GameObject> scene;
    static bool quit;

    public static void Main(string[] words)
    {
        // Subscribed before the first scene is built, so an Application.Quit call from any
        // behaviour sets the flag; Main looks at it only after a frame.
        Application.quitting += () => quit = true;
        Load("Menu");
        Print("start");
        foreach (string word in words)
        {
            Frame(word);
            // Quitting is checked before a scene change, so a word that both quits and asks for a
            // scene ends the run with nothing more built.
            if (quit)
            {
                Console.WriteLine(word + ": the game quits");
                return;
            }
            // LoadScene only records the name, so the old scene finishes this frame's Updates and
            // the new one is built here, before printing.
            if (SceneManager.loadedScene != null)
                Load(SceneManager.loadedScene);
            Print(word);
        }
    }

    // A public method's name clicks its button; A, D or E holds that key; any other word is a tag the player runs into.
    static void Frame(string word)
    {
        // GetComponent<MonoBehaviour> gives the object's first behaviour, and DeclaredOnly skips
        // inherited members, so StartCoroutine never counts as a button; the first matching object
        // in creation order wins.
        GameObject clicked = scene.Find(go => go.GetComponent<MonoBehaviour>()?.GetType().GetMethod(word, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly) != null);
        GameObject player = scene.Find(go => go.GetComponent<Player>() != null);
        // A button name takes precedence over a key, and a key over a tag. Enum.TryParse also
        // accepts numbers, so a word like 7 holds an undefined key rather than becoming a tag.
        if (clicked != null)
            Send(clicked, word);
        else if (Enum.TryParse(word, out KeyCode key))
            Input.heldKeys.Add(key);
        else if (player != null)
            Send(player, "OnTriggerEnter", new GameObject(word) { tag = word }.AddComponent<Collider>());
        // Every object then gets one Update after the input, in creation order; inactive objects
        // ignore it in SendMessage.
        foreach (GameObject go in scene.ToArray())
            Send(go, "Update");
        // A key is held for exactly one frame.
        Input.heldKeys.Clear();
    }

    static void Load(string name)
    {
        sceneName = name;
        // Cleared before Start runs, so a scene asked for by this scene's own Start or first
        // Update is kept and built after the next word's frame.
        SceneManager.loadedScene = null;
        scene = new List<GameObject>();
        if (name == "Menu")
        {
            Transfers transfers = Add("Transfers").AddComponent<Transfers>();
            transfers.Gold = AddText("Coins");
            transfers.TopScoreText = AddText("TopScore");
            transfers.mission = AddText("Mission");
            Add("ADS").AddComponent<ADS>();
        }
        else if (name == "Map")
        {
            GameObject playerObject = Add("Player");
            playerObject.AddComponent<Rigidbody>();
            Player player = playerObject.AddComponent<Player>();
            player.ShieldParticle = Add("ShieldParticle");
            player.ScoreCount = AddText("Score");
            Pause pause = Add("Pause").AddComponent<Pause>();
            pause.Menu = Add("PauseMenu");
            // Starts hidden; an inactive object gets no Start or Update until something shows it.
            pause.Menu.SetActive(false);
            Add("Background").AddComponent<Screenshot>();
            Add("Rotating").AddComponent<Rotate>();
            Add("Rising").AddComponent<GOUP>();
        }
        else if (name == "Shop")
        {
            Shop shop = Add("Shop").AddComponent<Shop>();
            shop.BuyButtonShield = Add("BuyShield");
            // Only the buy buttons carry a Button, so Print reports whether they are interactable,
            // while the use buttons report only shown or hidden.
            shop.InterBuyShield = shop.BuyButtonShield.AddComponent<Button>();
            shop.UseButtonShield = Add("UseShield");
            shop.BuyButtonJump = Add("BuyJump");
            shop.InterBuyJump = shop.BuyButtonJump.AddComponent<Button>();
            shop.UseButtonJump = Add("UseJump");
            shop.Coins = AddText("Coins");
            Add("Transfers").AddComponent<Transfers>();
        }
        else if (name == "Finished")
        {
            Add("Transfers").AddComponent<Transfers>();
        }
        // Every Start runs before any Update, as in the engine, and one Update follows so texts
        // are filled before the first Print. A name not matched above yields an empty scene.
        foreach (GameObject go in scene.ToArray())
            Send(go, "Start");
        foreach (GameObject go in scene.ToArray())
            Send(go, "Update");
    }

    static GameObject Add(string name)
    {
        GameObject go = new GameObject(name);
        scene.Add(go);
        return go;
    }

    static Text AddText(string name)
    {
        return Add(name).AddComponent<Text>();
    }

    // As the engine does, an exception in a behaviour is logged and the game goes on.
    static void Send(GameObject go, string methodName, object value = null)
    {
        try
        {
            // The stub invokes with DoNotWrapExceptions, so the behaviour's own exception type,
            // such as NullReferenceException, is what gets logged.
            go.SendMessage(methodName, value);
        }
        catch (Exception e)
        {
            Debug.LogError(e.GetType().Name + " in " + go.name + "." + methodName + ": " + e.Message);
        }
    }

    // What a player would see: texts, panels, buttons and effects, and where things have moved.
    static void Print(string word)
    {
        Console.WriteLine(word + " -> " + sceneName);
        foreach (GameObject go in scene)
        {
            List<string> seen = new List<string>();
            Text text = go.GetComponent<Text>();
            Button button = go.GetComponent<Button>();
            Rigidbody rig = go.GetComponent<Rigidbody>();
            Transform place = go.transform;
            // Text and Button are behaviours themselves, so a button needs its own check; an
            // object whose first behaviour is a script shows nothing here.
            if (text != null)
                seen.Add(text.text);
            else if (button != null || go.GetComponent<MonoBehaviour>() == null)
                seen.Add(go.activeSelf ? "shown" : "hidden");
            if (button != null)
                seen.Add(button.interactable ? "interactable" : "not interactable");
            // The rigidbody object is reported by its sideways place and upward speed; other
            // objects only once moved off height zero.
            if (rig != null)
                seen.Add("x " + place.position.x.ToString("0.##") + ", upward speed " + rig.velocity.y);
            else if (place.position.y != 0)
                seen.Add("height " + place.position.y.ToString("0.##"));
            if (place.eulerAngles.y != 0)
                seen.Add("turned " + place.eulerAngles.y + " degrees");
            // Objects with nothing to report are left out of the listing.
            if (seen.Count > 0)
                Console.WriteLine("  " + go.name + ": " + string.Join(", ", seen));
        }
    }
}
