// The host's part: plays the Android player that runs the game. It loads the scene, then reads one
// command a line: a handler's name clicks the button bound to it, "wait S" lets S seconds pass and
// "wheel D" turns the scroll wheel; after each command it prints the screen.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

const float frame = 0.02f;

Application.platform = RuntimePlatform.Android;
MainScene.Load();
FrameLoop.Run(frame);
PrintScreen();

string line;
while ((line = Console.ReadLine()) != null)
{
    string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    float value = 0f;
    bool hasValue = words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out value);
    if (hasValue && words[0] == "wait")
    {
        for (float passed = 0f; passed < value; passed += frame)
        {
            FrameLoop.Run(frame);
        }
    }
    else if (hasValue && words[0] == "wheel")
    {
        Input.SetAxis("Mouse ScrollWheel", value);
        FrameLoop.Run(frame);
    }
    else if (words.Length == 1 && Click(words[0]))
    {
        FrameLoop.Run(frame);
    }
    else
    {
        Console.WriteLine("no such command: " + line);
        continue;
    }
    PrintScreen();
}

// Calls the public handler of that name, without arguments, on the behaviour that has it.
static bool Click(string handler)
{
    foreach (MonoBehaviour behaviour in FrameLoop.Objects.SelectMany(o => o.GetComponents<MonoBehaviour>()))
    {
        MethodInfo method = behaviour.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly, Type.EmptyTypes);
        if (method != null)
        {
            method.Invoke(behaviour, null);
            return true;
        }
    }
    return false;
}

static void PrintScreen()
{
    Console.WriteLine("--- screen ---");
    foreach (GameObject gameObject in FrameLoop.Objects.Where(o => o.activeInHierarchy))
    {
        Image image = gameObject.GetComponent<Image>();
        Text text = gameObject.GetComponent<Text>();
        string shown = "";
        if (image != null)
        {
            shown = " " + (image.sprite == null ? "-" : image.sprite.name);
        }
        else if (text != null && text.enabled)
        {
            shown = " \"" + text.text + "\" scale " + text.rectTransform.localScale.x.ToString("0.##", CultureInfo.InvariantCulture);
        }
        Console.WriteLine(gameObject.name + shown);
    }
    Console.WriteLine("camera height " + SwitchCamera.share.frontCamera.transform.position.y.ToString("0.##", CultureInfo.InvariantCulture));
}
