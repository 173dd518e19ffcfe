/*
 * Runs the scene scripts as a console program: Main loads scene 0, sends each input line as a
 * message to the current scene object, rebuilds the scene whenever the requested build index
 * changes, and prints what the chatter scene shows. BuildScene picks a script by build index.
 * BuildChatter fills the chatter's public fields by reflection, and Shown reads the same fields
 * back, so both rely on each object being named after its field.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Does the Unity player's part: loads each scene by its build index, builds its objects,
// calls Start, and sends each line typed to the scene as a pressed button's method.
public static class Player
{
    public static void Main()
    {
        // -1 matches no build index, so the while loop below builds scene 0 on its first pass.
        int current = -1;
        GameObject scene = null;
        SceneManager.LoadScene(0);
        // The first line is empty and reaches no scene because scene is still null; the loop ends
        // when input runs out and ReadLine returns null.
        for (string line = ""; line != null; line = Console.ReadLine())
        {
            scene?.SendMessage(line);
            // This is a loop rather than an if because a scene's Start can load another scene, as
            // a route scene does; it repeats until the index stays put.
            while (SceneManager.sceneBuildIndex != current)
            {
                current = SceneManager.sceneBuildIndex;
                Console.WriteLine("scene " + current);
                scene = BuildScene(current);
                scene.SendMessage("Start");
            }
            DatingSimChatter chatter = scene.GetComponent<DatingSimChatter>();
            if (chatter != null)
            {
                Console.WriteLine(Shown(chatter));
                Console.WriteLine("back1 animating: " + chatter.back1.GetComponent<Animator>().enabled + ", Panel animating: " + chatter.Panel.enabled);
                if (chatter.Giggle.isPlaying)
                    Console.WriteLine("giggle");
                // Stopping the giggle after printing it means each giggle is reported once, not
                // again after every later line.
                chatter.Giggle.Stop();
            }
        }
    }

    public static GameObject BuildScene(int buildIndex)
    {
        GameObject scene = new GameObject("Scene " + buildIndex);
        // Index 1 is the chatter, 2 to 4 are the route scenes, and any other index, including 0
        // and 5, gets the title script.
        if (buildIndex == 1)
            BuildChatter(scene.AddComponent<DatingSimChatter>());
        else if (buildIndex >= 2 && buildIndex <= 4)
            scene.AddComponent<LoadEndScene>();
        else
            scene.AddComponent<Title>();
        return scene;
    }

    static void BuildChatter(DatingSimChatter chatter)
    {
        foreach (FieldInfo field in typeof(DatingSimChatter).GetFields())
        {
            // Each public GameObject field gets an object named after the field, and each string
            // field holds its own name, so any text taken from those strings shows as a field
            // name.
            if (field.FieldType == typeof(GameObject))
                field.SetValue(chatter, new GameObject(field.Name));
            else if (field.FieldType == typeof(string))
                field.SetValue(chatter, field.Name);
        }
        // Shown reads a button's label from child 0, so each button needs this Text child.
        foreach (GameObject button in new[] { chatter.Button1, chatter.Button2, chatter.Button3, chatter.ButtonSpecial })
        {
            GameObject label = new GameObject("Text");
            label.AddComponent<Text>();
            label.transform.SetParent(button.transform);
        }
        chatter.back1.AddComponent<Animator>();
        chatter.Giggle = new GameObject("Giggle").AddComponent<AudioSource>();
        chatter.Panel = new GameObject("Panel").AddComponent<Animator>();
        // These match the 2 to 4 range that BuildScene turns into route scenes.
        chatter.AlvinScene = 2;
        chatter.SimonScene = 3;
        chatter.TheoScene = 4;
    }

    // The active objects of the chatter scene, each button with its text.
    public static string Shown(DatingSimChatter chatter)
    {
        List<string> shown = new List<string>();
        foreach (FieldInfo field in typeof(DatingSimChatter).GetFields())
        {
            // Skips fields that are null, not GameObjects or inactive.
            if (!(field.GetValue(chatter) is GameObject item) || !item.activeSelf)
                continue;
            if (field.Name.StartsWith("Button"))
                shown.Add(item.name + " (" + item.transform.GetChild(0).gameObject.GetComponent<Text>().text + ")");
            else
                shown.Add(item.name);
        }
        return string.Join(" ", shown);
    }
}
